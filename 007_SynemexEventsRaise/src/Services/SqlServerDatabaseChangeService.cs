namespace Synemex.Events.Raise.Services
{
    using Microsoft.Data.SqlClient;
    using Contracts;
    using Microsoft.Extensions.Logging;
    using Dapper;

    public class SqlServerDatabaseChangeService : IRecordChange
    {
        private readonly ILogger _logger;

        public SqlServerDatabaseChangeService(ILogger<SqlServerDatabaseChangeService> logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Upserts the per-table last processed version to the version the changes were read up
        /// to, so changes committed after that read are read next run; call it only after
        /// publishing succeeds.
        /// </summary>
        public async Task UpdateChangeVersionAsync(string tableName, string connectionString, long version)
        {
            const string sql = @"MERGE Change_Tracking_Version AS target
                        USING (
                        SELECT @TableName [Table_Name]
                        , @Version [Version_ID]
                        ) AS source
                        ON target.Table_Name = source.Table_Name

                        WHEN MATCHED THEN UPDATE
                        SET target.Change_Tracking_Version = source.Version_ID

                        WHEN NOT MATCHED
                        THEN INSERT (Table_Name, Change_Tracking_Version)
                        VALUES (source.Table_Name, source.Version_ID);";

            using var connection = new SqlConnection(connectionString);
            await connection.ExecuteAsync(sql, new { TableName = tableName, Version = version });
            _logger.LogInformation($"Updated {tableName}");
        }
    }
}
