using System.Data;
using Dapper;
using Microsoft.Extensions.Logging;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;

namespace Synemex.Events.Raise.Services
{
    public abstract class BaseChangeService
    {
        protected string TableName;
        protected readonly string ConnectionString;
        protected const string SYNEMEXOrgId = "BEE52FE6-5CE6-E311-8CFE-78E3B597545B";
        protected ILogger Logger;
        protected const string MyUsers = "myusers";
        protected const string MyRoles = "myroles";
        protected readonly IRecordChange ChangeRecorder;
        /// <summary>
        /// Passed to each read, which sets @EndVersionID to the version it reads up to.
        /// </summary>
        protected readonly DynamicParameters VersionParameters = new DynamicParameters();

        protected static string CreateVersionVariableSql(string tableName)
        {
            var sql = $@"DECLARE @StartVersionID BIGINT
            SET @StartVersionID = (SELECT Change_Tracking_Version
            FROM Change_Tracking_Version
            WHERE Table_Name = '{tableName}')
            SET @EndVersionID = CHANGE_TRACKING_CURRENT_VERSION()";
            return sql;
        }
        /// <summary>
        /// Keeps only rows whose newer of change and creation version is at or below the end
        /// version captured at the start, so changes made while the query runs wait for the next
        /// pass. For example, with an end of 500, a row with change version 498 and creation
        /// version 502 is excluded.
        /// </summary>
        protected static string VersionWhereClauseSql => $@"WHERE (SELECT MAX(v) FROM (VALUES(ct.SYS_CHANGE_VERSION), (ct.SYS_CHANGE_CREATION_VERSION)) AS VALUE(v)) <= @EndVersionID";

        protected BaseChangeService(string tableName, IRecordChange changeRecorder, string connectionString, ILogger logger, string databaseName)
        {
            TableName = tableName;
            ChangeRecorder = changeRecorder;
            ConnectionString = connectionString;
            Logger = logger;
            DatabaseName = databaseName;
            VersionParameters.Add("@EndVersionID", dbType: DbType.Int64, direction: ParameterDirection.Output);
        }

        public string DatabaseName { get; private set; }

        /// <summary>
        /// Stores the version the last read went up to for this table. Call it only after the
        /// changes have been handled; calling it first would skip them for good if handling then
        /// fails.
        /// </summary>
        public async Task RecordAsync()
        {
            await ChangeRecorder.UpdateChangeVersionAsync(TableName, ConnectionString, VersionParameters.Get<long>("@EndVersionID"));
        }
    }
}
