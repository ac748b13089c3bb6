/*
 * Replaces the reporting form choices for one tenant. The list is copied into a DataTable and sent
 * as a single table-valued parameter, and one transaction deletes the tenant's existing rows and
 * inserts the new ones. Failures are logged and swallowed, so callers get no signal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using Synemex.Etl.Core;

namespace Synemex.Etl.Data.Services;

public class FormDataService : BaseDataService, IHandleForms
{
    private const string EntityType = "FormResponse";
    
    public FormDataService(EtlConfiguration config, ILogger<FormResponseDataService> logger) : base(config, logger)
    {
    }

    public async Task CreateChoicesToReportOnAsync(List<FormChoicesToReportOn> formChoices)
    {
        try
        {
            //create datatable with columns tenantid, item, choice, ordinal. Add rows from formChoices
            var dataTable = new DataTable();
            // Columns added without a type default to string, and their order must match the table
            // type and the INSERT column list.
            dataTable.Columns.Add("TenantId");
            dataTable.Columns.Add("Item");
            dataTable.Columns.Add("Choice");
            dataTable.Columns.Add("Ordinal");
            foreach (var formChoice in formChoices)
            {
                dataTable.Rows.Add(formChoice.TenantId, formChoice.Item, formChoice.Choice, formChoice.Ordinal);
            }
            
            using var connection = new SqlConnection(ConnectionString);
            var parameters = new DynamicParameters();
            parameters.Add("@tvp", dataTable.AsTableValuedParameter("TVP_FormChoiceToReportOn"));
            // Only rows of the first entry's tenant are deleted. An empty list makes First()
            // throw, which is caught below, so nothing is written.
            parameters.Add("@tenantId", formChoices.First().TenantId);
            // The connection is opened explicitly because BeginTransaction needs an open
            // connection.
            await connection.OpenAsync();
            using var transaction = connection.BeginTransaction();
            var rows = await connection.ExecuteAsync(@"

DELETE FROM [dbo].[FormChoicesForReporting]
Where TenantId = @tenantId

INSERT INTO [dbo].[FormChoicesForReporting](TenantId, Item, Choice, Ordinal)
select TenantId, Item, Choice, Ordinal
from @tvp as tvp
", parameters, transaction: transaction, commandTimeout: 3000);
            // If anything fails before this commit, disposing the transaction rolls it back, so
            // the delete is never kept without the insert.
            transaction.Commit();
            Logger.LogInformation($"{rows} form choices to report on inserted");
        }
        catch (Exception e)
        {
            Logger.LogError(e, "Problem bulk creating form choices to report on");
        }
    }
}
