/*
 * Reads changed ef_UserProfile rows since the stored start version and returns user changes
 * enriched with the account user name, a profile property, the external Id and details of the
 * user's latest active apprenticeship. Entries with no Id are dropped and the remaining count is
 * logged; version SQL, WHERE clause, parameters and connection string come from the base class.
 */
namespace Synemex.Events.Raise.Services
{
    using Contracts;
    using Synemex.Etl.Data;
    using Dapper;
    using Microsoft.Data.SqlClient;
    using Microsoft.Extensions.Logging;
    using Models;

    public class MyUsersUserChangeService : BaseChangeService, IGetChange<UserChange>
    {
        public MyUsersUserChangeService(IRecordChange changeRecorder, DataloaderConfig configuration, ILogger<MyUsersUserChangeService> logger): base("ef_UserProfile", changeRecorder, configuration.MyUsersConnString, logger, "myusers")
        {
        }

        public async Task<IEnumerable<UserChange>> GetChangesAsync()
        {
            // Each of the three subqueries picks, per user, the most recently modified
            // apprenticeship with status 0 and no DeletedOn, giving nulls when there is none. The
            // LEFT JOIN to aspnet_Profile keeps users without a userid2 property, leaving UserId2
            // null, while the inner JOIN to aspnet_users drops users with no matching account and
            // any change whose profile row is gone.
            var sql = @$"{BaseChangeService.CreateVersionVariableSql(TableName)}
            SELECT 
                convert(nvarchar(50), u.userid) as Id,
                u.FirstName,
                u.LastName,
                u.AvatarUrl,
                CONVERT(nvarchar(50), u.CreatedBy) as CreatedBy,
                au.UserName as UserId1,
			    userid2.PropertyValueString as UserId2,
			    u.ExternalId as UserId3,
			    (SELECT top 1 CourseCode FROM appr_apprenticeships appr WHERE appr.userid = u.UserId and appr.status = 0 and appr.DeletedOn is null order by appr.LastModified desc) as CourseCode,
	            (SELECT top 1 CourseSid FROM appr_apprenticeships appr WHERE appr.userid = u.UserId and appr.status = 0 and appr.DeletedOn is null order by appr.LastModified desc) as CourseSid,
	            (SELECT top 1 Sid FROM appr_apprenticeships appr WHERE appr.userid = u.UserId and appr.status = 0 and appr.DeletedOn is null order by appr.LastModified desc) as Sid,
                'myshowcase' Source,
                ct.SYS_CHANGE_OPERATION [Operation]
            FROM 
                CHANGETABLE(CHANGES dbo.[{TableName}], @StartVersionID) ct
            LEFT JOIN
                dbo.[{TableName}] u ON u.Id = ct.ID
			LEFT JOIN
                aspnet_Profile userid2 ON userid2.UserId = u.UserId and userid2.PropertyName = 'userid2'
			JOIN
                aspnet_users au ON u.UserId=au.UserId
            
            {BaseChangeService.VersionWhereClauseSql}";

            using var connection = new SqlConnection(ConnectionString);
            var results = await connection.QueryAsync<UserChange>(sql, VersionParameters);
            // Drops any row whose Id is null or empty and materialises the list so the logged
            // count is exact.
            var userChanges = results.Where(change => !string.IsNullOrEmpty(change.Id)).ToList();
            Logger.LogInformation($"There are {userChanges.Count} user changes to process");
            return userChanges;
        }
    }
}
