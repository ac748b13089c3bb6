/*
 * Reads tracked changes to tbl_allocatedAssessmentsResponses in a MyProgress database as
 * FormScoreChange rows. The query starts at the version stored for the table, stops at the current
 * change-tracking version, and left-joins the live row to fill in the score columns. The end
 * version comes back through VersionParameters for RecordAsync.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;

namespace Synemex.Events.Raise.Services
{
    public class MyProgressFormScoreChangeService : BaseChangeService, IGetChange<FormScoreChange>
    {
        

        public MyProgressFormScoreChangeService(IRecordChange changeRecorder, string myProgressConnectionString, ILogger<MyProgressFormScoreChangeService> logger, string databaseName)
            : base("tbl_allocatedAssessmentsResponses", changeRecorder, myProgressConnectionString, logger, databaseName)
        {

        }

        public async Task<IEnumerable<FormScoreChange>> GetChangesAsync()
        {
            // TenantId is a single TOP 1 value from dbo.TenantIds, so every row from one database
            // carries the same value. For a deleted row, the left join leaves the score and id
            // columns null, while Operation still comes from the change table. No rows are
            // filtered out in C#.
            var sql = $@"{CreateVersionVariableSql(TableName)}
            SELECT 
                convert(nvarchar(50), allocatedAssessmentId) AS AllocatedAssessmentId,
                convert(nvarchar(50), studentId) AS StudentId,
                convert(nvarchar(50), remoteId) AS RemoteId,
                [origin],
                [ActualScore],
                [TotalScore],
                (SELECT TOP 1 CAST([TenantId] AS uniqueidentifier) FROM [dbo].[TenantIds]) TenantId,
                ct.SYS_CHANGE_OPERATION [Operation]
            FROM
                CHANGETABLE(CHANGES dbo.[{TableName}], @StartVersionID) ct
            LEFT JOIN
                dbo.[{TableName}] r ON r.Id = ct.ID
            {VersionWhereClauseSql}";

            using (var connection = new SqlConnection(ConnectionString))
            {
                var result = (await connection.QueryAsync<FormScoreChange>(sql, VersionParameters)).ToList();
                
                Logger.LogInformation($"There are {result.Count} form score changes to process in MyProgress");
                return result;
            }
        }
    }
}
