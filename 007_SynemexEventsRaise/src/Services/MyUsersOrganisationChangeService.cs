/*
 * Reads changed ef_Organisation rows from the MyUsers connection since the stored start version
 * and returns them as organisation changes, dropping entries with no Id and logging how many
 * remain. The version SQL, WHERE clause, parameters and connection string come from the base
 * class.
 */
namespace Synemex.Events.Raise.Services
{
    using Contracts;
    using Synemex.Etl.Data;
    using Dapper;
    using Microsoft.Data.SqlClient;
    using Microsoft.Extensions.Logging;
    using Models;

    public class MyUsersOrganisationChangeService : BaseChangeService, IGetChange<OrganisationChange>
    {
        public MyUsersOrganisationChangeService(IRecordChange changeRecorder, DataloaderConfig configuration, ILogger<MyUsersOrganisationChangeService> logger): base("ef_Organisation", changeRecorder, configuration.MyUsersConnString, logger, "myusers")
        {
        }

        public async Task<IEnumerable<OrganisationChange>> GetChangesAsync()
        {
            // IsGroup is 0 only when Type is 0 and 1 for any other type, IsSoftDelete is 1 when
            // DeletedOn is set, and Source is a fixed literal; the LEFT JOIN keeps changes whose
            // row no longer exists, with every o column null.
            var sql = @$"{BaseChangeService.CreateVersionVariableSql(TableName)}
            SELECT 
                CONVERT(nvarchar(50), o.Id) as Id,
                o.[Name],
			    CONVERT(nvarchar(50), o.ParentId) as ParentId,
                o.RootId as RootId,
			    CASE
			    WHEN
			      o.[Type] = 0
				    THEN
				      0
				    ELSE
				     1
			    END AS IsGroup,
                CONVERT(nvarchar(50), o.CreatedBy) as CreatedBy,
                'myshowcase' Source,
                ct.SYS_CHANGE_OPERATION [Operation],
                CASE WHEN o.DeletedOn IS NOT NULL THEN 1 ELSE 0 END IsSoftDelete
            FROM
                CHANGETABLE(CHANGES dbo.[{TableName}], @StartVersionID) ct
            LEFT JOIN
                dbo.[{TableName}] o ON o.Id = ct.ID
            {BaseChangeService.VersionWhereClauseSql}
            ORDER BY 
                o.CreatedOn";

            using var connection = new SqlConnection(ConnectionString);
            var results = await connection.QueryAsync<OrganisationChange>(sql, VersionParameters);
            // Removes the changes with no surviving row, whose Id came back null, and ToList fixes
            // the set so the logged count matches what is returned.
            var organisationChanges = results.Where(change => !string.IsNullOrEmpty(change.Id)).ToList();
            Logger.LogInformation($"There are {organisationChanges.Count} org changes to process");
            return organisationChanges;
        }
    }
}
