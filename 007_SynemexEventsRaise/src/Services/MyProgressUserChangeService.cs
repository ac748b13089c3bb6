/*
 * Reads tracked changes to aspnet_Profile in a MyProgress database as UserChange rows. That table
 * holds one row per property per user, so the query joins it once per wanted property name. This
 * turns those rows into the FirstName, LastName, AvatarUrl and UserId1 to UserId3 columns, folded
 * per user.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;

namespace Synemex.Events.Raise.Services
{
    public class MyProgressUserChangeService : BaseChangeService, IGetChange<UserChange>
    {        

        public MyProgressUserChangeService(IRecordChange changeRecorder, ILogger<MyProgressUserChangeService> logger, string myProgressConnectionString, string databaseName) 
            : base("aspnet_Profile", changeRecorder, myProgressConnectionString, logger, databaseName)
        {

        }
        
        public async Task<IEnumerable<UserChange>> GetChangesAsync()
        {
            // The join to u matches every profile row of the user, and DISTINCT folds those copies
            // into one row per user and operation. The inner join on FirstName drops a user with
            // no FirstName property, and also a user whose profile rows are gone. The mask test
            // keeps only changes whose recorded columns include PropertyValueString. The mappings
            // are: UserId1 is SSOIdentifier, UserId3 is UniqueIdentifier, and AvatarUrl is
            // ProfileImagePath.
            var sql = $@"{CreateVersionVariableSql(TableName)}
            SELECT 
                distinct convert(nvarchar(50), u.userid) as Id,
                FirstName.PropertyValueString AS FirstName,
	            LastName.PropertyValueString AS LastName,
	            AvatarUrl.PropertyValueString AS AvatarUrl,
                UserId1.PropertyValueString AS UserId1,
	            UserId2.PropertyValueString AS UserId2,
			    UserId3.PropertyValueString AS UserId3,
                'myprogress' Source,
                ct.SYS_CHANGE_OPERATION [Operation]
            FROM 
                CHANGETABLE(CHANGES dbo.[{TableName}], @StartVersionID) ct
            LEFT JOIN
                dbo.[{TableName}] u ON u.UserId = ct.UserId
			INNER JOIN             
                dbo.aspnet_Profile AS FirstName ON u.UserId = FirstName.UserId AND FirstName.PropertyName = 'FirstName'
            LEFT OUTER JOIN
                dbo.aspnet_Profile AS LastName ON u.UserId = LastName.UserId AND LastName.PropertyName = 'LastName'
            LEFT OUTER JOIN
                dbo.aspnet_Profile AS AvatarUrl ON u.UserId = AvatarUrl.UserId AND AvatarUrl.PropertyName = 'ProfileImagePath'
            LEFT OUTER JOIN
	            dbo.aspnet_Profile AS UserId1 ON u.UserId = UserId1.UserId AND UserId1.PropertyName = 'SSOIdentifier'
            LEFT OUTER JOIN
	            dbo.aspnet_Profile AS UserId2 ON u.UserId = UserId2.UserId AND UserId2.PropertyName = 'UserId2'
            LEFT OUTER JOIN
			    dbo.aspnet_Profile AS UserId3 ON u.UserId = UserId3.UserId AND UserId3.PropertyName = 'UniqueIdentifier'
            {VersionWhereClauseSql}
            AND
				CHANGE_TRACKING_IS_COLUMN_IN_MASK(COLUMNPROPERTY(OBJECT_ID('{TableName}'), 'PropertyValueString', 'ColumnId'), CT.SYS_CHANGE_COLUMNS) = 1";

            using (var connection = new SqlConnection(ConnectionString))
            {
                // Rows with a null or empty Id are filtered out. ToList materialises the buffered
                // rows before the connection is disposed, and the returned count reflects the
                // filtered list.
                var result = (await connection.QueryAsync<UserChange>(sql, VersionParameters))
                    .Where(change => !string.IsNullOrEmpty(change.Id))
                    .ToList();
                Logger.LogInformation($"There are {result.Count} user changes to process in Myprogress");
                return result;
            }
        }
    }
}
