/*
 * Reads and writes ASP.NET membership, profile, role and sign-in rows directly with parameterised
 * SQL. Each method builds its own command, hands it to the DB helper and disposes it. Profile
 * values are read one property at a time through correlated subqueries on aspnet_Profile, keyed by
 * PropertyName and UserId, and reader rows become GenericProfile objects. Application-scoped
 * queries lower-case Membership.ApplicationName to match LoweredApplicationName. The methods share
 * no state apart from the HttpContext cache entries that hold user names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYNEMEX.Data;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using System.Web.Caching;
using System.Data.Common;
using System.Text;


namespace SYNEMEX.Web.User.Data
{
	class UserData
	{
		[Obsolete("Use the userid in the membership object instead", true)]
		internal string GetUserName(Guid userId)
		{
			// The key embeds the user id, so each user gets a separate cache entry.
			string cacheKey = "SYNEMEX.Web.User.UserData.GetUserName." + userId;
			object cacheVal = HttpContext.Current.Cache.Get(cacheKey);

			// An entry whose text is empty counts as a miss, and the database is queried again.
			if (cacheVal != null && !string.IsNullOrEmpty(cacheVal.ToString()))
			{
				return cacheVal.ToString();
			}

			using (SqlCommand userNameCommand = new SqlCommand("SELECT UserName FROM aspnet_Users WHERE UserId = @UserId"))
			{
				
				userNameCommand.Parameters.Add(new SqlParameter("@UserId", SqlDbType.UniqueIdentifier) { Value = userId });

				string s = DB.ExecuteScalarString(userNameCommand);
				if (s != null)
				{
					// Only a non-null name is cached, with a SqlCacheDependency built from this
					// same command. A null result is not cached, so later calls for that id go
					// back to the database.
					HttpContext.Current.Cache.Insert(cacheKey, s, new SqlCacheDependency(userNameCommand));
					return s;
				}

			}
			// Reached when the scalar came back null, so an unknown id gives null rather than an
			// exception.
			return null;
		}
		
		[Obsolete("Use the Membership object instead", false)]
		internal Guid GetUserId(string userName)
		{
			string s;
			using (DbCommand command = DB.CreateCommand(
@"
SELECT 
	aspnet_Users.UserId 
FROM 
	aspnet_Users
INNER JOIN
	aspnet_Applications ON aspnet_Users.ApplicationId = aspnet_Applications.ApplicationId
WHERE
	aspnet_Users.LoweredUserName = @UserName
AND
	aspnet_Applications.LoweredApplicationName = @ApplicationName
"))
			{
				// Both values are lower-cased to compare against the Lowered* columns, which makes
				// the lookup case-insensitive. The parameterless ToLower uses the current culture.
				command.Parameters.Add(new SqlParameter("@UserName", SqlDbType.NVarChar, 256) { Value = userName.ToLower() });
				command.Parameters.Add(new SqlParameter("@ApplicationName", SqlDbType.NVarChar, 256) { Value = Membership.ApplicationName.ToLower() });

				s = DB.ExecuteScalarString(command);
			}

			// A missing user gives Guid.Empty, so a caller can test for that value. The
			// Guid(string) constructor throws if the returned text is not in a GUID format.
			return s != null ? new Guid(s) : Guid.Empty;
		}
		
		[Obsolete("Use (Membership.FindUsersByName(_userName).Count > 0) instead", false)]
		internal bool IsUserNameTaken(string userName)
		{
			// CAST of the COUNT to BIT turns any count above zero into 1 and zero into 0, so one
			// boolean comes back. This compares the UserName column itself rather than
			// LoweredUserName, and it has no application filter.
			using (SqlCommand command = new SqlCommand("SELECT CAST ((SELECT COUNT(UserName) FROM aspnet_Users WHERE UserName = @UserName) AS BIT)"))
			{
				command.Parameters.Add(new SqlParameter("@UserName", SqlDbType.NVarChar) { Value = userName });
				return DB.ExecuteScalarBoolean(command);
			}
		}

		[Obsolete("Make a list of GenericProfiles and use Exists instead", true)]
		internal bool IsProfilePropertyValueUnique(string propertyName, string propertyValue)
		{
			using (DbCommand command = DB.CreateCommand(
@"
SELECT CAST ((
	SELECT COUNT(PropertyValueString) FROM 
		aspnet_Profile 
	WHERE 
		PropertyName = @PropertyName 
	AND 
		PropertyValueString = @PropertyValueString
	)
	AS BIT
)"))
			{
				command.Parameters.Add(new SqlParameter("@PropertyValueString", SqlDbType.NVarChar) { Value = propertyValue });
				command.Parameters.Add(new SqlParameter("@PropertyName", SqlDbType.NVarChar) { Value = propertyName });

				// The query gives true when at least one row already holds this value for this
				// property, so the negation reports uniqueness. For example, a count of 2 casts to
				// 1 and the method returns false.
				return !DB.ExecuteScalarBoolean(command);
			}
		}

		[Obsolete("This function has no value, it is asking if any of the properties appear in anyone elses profile", true)]
		internal bool IsProfilePropertyValueUnique(List<KeyValuePair<string, string>> profileProperties)
		{
			// Counts the properties whose value was found somewhere in aspnet_Profile.
			int unmatched = 0;

			using (DbCommand command = DB.GetFactory().CreateCommand())
			{
				// Builds one SELECT with a BIT column per property, each a scalar subquery with
				// its own numbered parameters. For example, two pairs give columns using
				// @PropertyName0/@PropertyValueString0 and @PropertyName1/@PropertyValueString1,
				// separated by a comma.
				StringBuilder commandText = new StringBuilder("SELECT ");
				
				for (int i = 0; i < profileProperties.Count; i++)
				{
					string paramName = "@PropertyName" + i;
					string paramValue = "@PropertyValueString" + i;

					commandText.AppendFormat(
@"
(SELECT CAST ((
		SELECT COUNT(PropertyValueString) FROM aspnet_Profile 
		WHERE PropertyName = {0} 
		AND PropertyValueString = {1}
		)
		AS BIT
	)
)
", paramName, paramValue
				);

					// Each pair's Key is bound as the property name and its Value as the value to
					// look for.
					command.Parameters.Add(new SqlParameter(paramName, SqlDbType.NVarChar) { Value = profileProperties[i].Key });
					command.Parameters.Add(new SqlParameter(paramValue, SqlDbType.NVarChar) { Value = profileProperties[i].Value });

					if (i < profileProperties.Count - 1)
						commandText.Append(", ");
				}

				command.CommandText = commandText.ToString();

				// SingleRow suffices because the SELECT has no FROM and yields one row.
				// CloseConnection ties the connection's lifetime to the reader.
				using (IDataReader idr = DB.ExecuteReader(command, CommandBehavior.SingleRow | CommandBehavior.CloseConnection))
				{
					// Each true column is one property whose value exists in some profile.
					while (idr.Read())
						for (int i = 0; i < idr.FieldCount; i++)
							if (idr.GetBoolean(i))
								unmatched++;
				}
			}

			// Returns false only when every property was found. For example, 3 pairs with 2 found
			// gives 2 != 3, so the result is true.
			return unmatched != profileProperties.Count;
		}


		[Obsolete("Get a list of all GenericProfiles and use FindAll instead", true)]
		internal List<GenericProfile> GetUsersByProfileProperty(string propertyName, string propertyValue)
		{
			List<GenericProfile> profiles;

			// Returns one row per aspnet_Profile row that has the given property value. FirstName,
			// LastName, Email and PrimaryOrgGroupId for that row's user are pulled in through
			// correlated subqueries.
			using (DbCommand command = DB.CreateCommand(
@"
SELECT 
	UserId,
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'FirstName' AND UserId = profile.UserId) AS FirstName,
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'LastName' AND UserId = profile.UserId) AS LastName,
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'Email' AND UserId = profile.UserId) AS Email,
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'PrimaryOrgGroupId' AND UserId = profile.userId) AS PrimaryOrgGroupId
FROM 
	aspnet_Profile profile
WHERE 
	PropertyName = @PropertyName
AND 
	PropertyValueString = @PropertyValue
"))
			{
				command.Parameters.Add(new SqlParameter("@PropertyName", SqlDbType.NVarChar) { Value = propertyName });
				command.Parameters.Add(new SqlParameter("@PropertyValue", SqlDbType.NVarChar) { Value = propertyValue });

				profiles = new List<GenericProfile>();

				using (IDataReader idr = DB.ExecuteReader(command, CommandBehavior.CloseConnection))
				{
					GenericProfile gp;

					while (idr.Read())
					{
						// Ordinals 1 to 3 are FirstName, LastName and Email in SELECT order, so
						// DBNull in any of them becomes a null string.
						gp = new GenericProfile((Guid)idr["UserId"], !idr.IsDBNull(1) ? (string)idr["FirstName"] : null,
							!idr.IsDBNull(2) ? (string)idr["LastName"] : null, !idr.IsDBNull(3) ? (string)idr["Email"] : null);

						// The same converted value is assigned to both PrimaryOrganisationId and
						// PrimaryOrgGroupId. When it is DBNull, neither is set.
						if (!idr.IsDBNull(4))
							gp.PrimaryOrganisationId = gp.PrimaryOrgGroupId = Convert.ToInt32(idr["PrimaryOrgGroupId"]);

						profiles.Add(gp);
					}
				}

				// Closes the command's connection once more after the reader has been disposed.
				DB.CloseConnection(command.Connection);
			}

			return profiles;
		}
		
		[Obsolete("Get a list of all GenericProfiles and use FindAll instead", true)]
		internal List<GenericProfile> GetUsersByProfileProperty(List<KeyValuePair<string, string>> properties)
		{
			List<GenericProfile> profiles;

			using (DbCommand command = DB.GetFactory().CreateCommand())
			{
				StringBuilder commandTextBuilder = new StringBuilder();
				// The select list is UserId, then one unnamed subquery column per requested
				// property, then FirstName, LastName and Email. Each property column ends with a
				// comma, and the fixed columns follow, so the list stays well formed.
				commandTextBuilder.Append(
@"
SELECT Distinct UserId,"
				);

				for (int i = 0; i < properties.Count; i++)
				{
					string property = "@PropertyName" + i;
					commandTextBuilder.AppendFormat(
@"
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName =  {0} AND UserId = profile.UserId), "
					, property);
					// @PropertyName{i} is added only here and is reused by the WHERE clause built
					// below.
					command.Parameters.Add(new SqlParameter(property, SqlDbType.NVarChar) { Value = properties[i].Key });
				}

				commandTextBuilder.Append(
@"
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'FirstName' AND UserId = profile.UserId) AS FirstName,
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'LastName' AND UserId = profile.UserId) AS LastName,
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'Email' AND UserId = profile.UserId) AS Email
FROM dbo.aspnet_Profile profile
WHERE "
				);

				// The WHERE clause requires each property's stored value for the same user to
				// equal its paired value, with clauses joined by AND. For example, two pairs give
				// (...@PropertyName0... = @PropertyValue0) AND (...@PropertyName1... =
				// @PropertyValue1). DISTINCT collapses the several profile rows of one matching
				// user.
				for (int i = 0; i < properties.Count; i++)
				{
					string propertyName = "@PropertyName" + i;
					string propertyValue = "@PropertyValue" + i;
					commandTextBuilder.AppendFormat(
@"
((SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName =  {0}  AND UserId = profile.UserId) ={1})"
					, propertyName, propertyValue);

					if (i < properties.Count - 1)
						commandTextBuilder.Append(" AND ");

					command.Parameters.Add(new SqlParameter(propertyValue, SqlDbType.NVarChar) { Value = properties[i].Value});
				}

				command.CommandText = commandTextBuilder.ToString();

				profiles = new List<GenericProfile>();

				using (IDataReader idr = DB.ExecuteReader(command, CommandBehavior.CloseConnection))
				{
					while (idr.Read())
						profiles.Add(new GenericProfile((Guid)idr["UserId"], idr["FirstName"] as string, idr["LastName"] as string, idr["Email"] as string));
				}

				DB.CloseConnection(command.Connection);
			}

			return profiles;
		}
		
		[Obsolete("Get a list of all GenericProfiles and use FindAll instead", true)]
		internal List<GenericProfile> GetUsersLikeName(string fullName)
		{
			List<GenericProfile> profiles;
			
			// Matches users whose FirstName or LastName contains fullName as a substring, and
			// DISTINCT collapses a user matched on both. The whole argument is one pattern, so any
			// % or _ inside it acts as a LIKE wildcard.
			using (DbCommand command = DB.CreateCommand(
@"
SELECT DISTINCT
	UserId,
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'FirstName' AND UserId = profile.UserId) AS FirstName,
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'LastName' AND UserId = profile.UserId) AS LastName,
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'Email' AND UserId = profile.UserId) AS Email
FROM
	aspnet_Profile profile
WHERE
	(PropertyName = 'LastName' AND PropertyValueString LIKE '%' + @FullName + '%')
OR
	(PropertyName = 'FirstName' AND PropertyValueString LIKE '%' + @FullName + '%')	
"))
			{
				command.Parameters.Add(new SqlParameter("@FullName", SqlDbType.NVarChar) { Value = fullName });

				profiles = new List<GenericProfile>();

				using (IDataReader idr = DB.ExecuteReader(command, CommandBehavior.CloseConnection))
				{
					while (idr.Read())
						profiles.Add(new GenericProfile((Guid)idr["UserId"], idr["FirstName"] as string, idr["LastName"] as string, idr["Email"] as string));
				}

				DB.CloseConnection(command.Connection);
			}

			return profiles;
		}
		
		[Obsolete("Use Membership and GenericProfile objects", false)]
		internal List<GenericProfile> GetUsers()
		{
			List<GenericProfile> profiles;
			// The inner query makes one row per user of the current application, with profile
			// values as columns. The outer WHERE drops users lacking FirstName or LastName, so
			// Email and PrimaryOrganisationId can still be null.
			using (DbCommand command = DB.CreateCommand(
@"
SELECT UserId, FirstName, LastName, Email, UserName, PrimaryOrganisationId
FROM
	(SELECT DISTINCT
		dbo.aspnet_Users.UserId,
		dbo.aspnet_Users.UserName,
		(SELECT PropertyValueString FROM dbo.aspnet_Profile WHERE (PropertyName = 'FirstName') AND (UserId = dbo.aspnet_Users.UserId)) AS FirstName,
		(SELECT PropertyValueString FROM dbo.aspnet_Profile AS aspnet_Profile_1 WHERE (PropertyName = 'LastName') AND (UserId = dbo.aspnet_Users.UserId)) AS LastName,
		(SELECT PropertyValueString FROM dbo.aspnet_Profile AS aspnet_Profile_2 WHERE (PropertyName = 'Email') AND (UserId = dbo.aspnet_Users.UserId)) AS Email,
		(SELECT PropertyValueString FROM dbo.aspnet_Profile AS aspnet_Profile_3 WHERE (PropertyName = 'PrimaryOrganisationId') AND (UserId = dbo.aspnet_Users.UserId)) AS PrimaryOrganisationId
	FROM
		dbo.aspnet_Users
	INNER JOIN
		dbo.aspnet_Applications ON dbo.aspnet_Users.ApplicationId = dbo.aspnet_Applications.ApplicationId
	WHERE
		(dbo.aspnet_Applications.LoweredApplicationName = @ApplicationName)
	) AS subquery
WHERE
	(FirstName IS NOT NULL)
AND
	(LastName IS NOT NULL)
"))
			{
				command.Parameters.Add(new SqlParameter("@ApplicationName", SqlDbType.NVarChar, 256) { Value = Membership.ApplicationName.ToLower() });
				
				profiles = new List<GenericProfile>();

				using (IDataReader idr = DB.ExecuteReader(command, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
				{
					while (idr.Read())
						profiles.Add(new GenericProfile(
							(Guid)idr["UserId"],
							!idr.IsDBNull(1) ? (string)idr["FirstName"] : null,
							!idr.IsDBNull(2) ? (string)idr["LastName"] : null,
							!idr.IsDBNull(3) ? (string)idr["Email"] : null,
							(string)idr["UserName"],
							!idr.IsDBNull(5) ? Convert.ToInt32(idr["PrimaryOrganisationId"]) : 0
						));
				}
			}
			
			return profiles;
		}

		[Obsolete("Use GetPropertyValue from the GenericProfile object", true)]
		internal object GetProfileProperty(Guid userId, string propertyName)
		{
			using (DbCommand command = DB.CreateCommand(
@"
SELECT PropertyValueString 
FROM aspnet_Profile
WHERE PropertyName = @PropertyName
AND UserId = @UserId
"))
			{
				command.Parameters.Add(new SqlParameter("@PropertyName", SqlDbType.NVarChar) { Value = propertyName });
				command.Parameters.Add(new SqlParameter("@UserId", SqlDbType.UniqueIdentifier) { Value = userId });

				// Returns the raw PropertyValueString scalar as an object, leaving any conversion
				// to the caller.
				return DB.ExecuteScalar(command);
			}
		}

		[Obsolete("Use SetProfileProperty on the GenericProfile object instead", true)]
		internal void SetProfileProperty(Guid userId, string propertyName, object propertyValue)
		{
			// Updates the existing row for this UserId and PropertyName together with its
			// LastUpdatedDate, or inserts one when none exists.
			using (DbCommand command = DB.CreateCommand(
@"
IF EXISTS
(
	SELECT
		userId
	FROM
		aspnet_Profile
	WHERE
		propertyName = @PropertyName
	AND
		userId = @UserId
)
	BEGIN
		UPDATE
			aspnet_Profile
		SET
			PropertyValueString = @PropertyValue,
			LastUpdatedDate = GetDate()
		WHERE
			PropertyName = @PropertyName
		AND
			userId = @UserId
	END
ELSE
	BEGIN
		INSERT INTO
			aspnet_Profile
			(userId, PropertyName, PropertyValueString, lastUpdatedDate)
		VALUES
			(@UserId, @PropertyName, @PropertyValue, GetDate())
	END
"))
			{
				command.Parameters.Add(new SqlParameter("@UserId", SqlDbType.UniqueIdentifier) { Value = userId });
				command.Parameters.Add(new SqlParameter("@PropertyName", SqlDbType.NVarChar, 256) { Value = propertyName });
				// The value is sent as NVarChar, so it is stored as text in PropertyValueString.
				command.Parameters.Add(new SqlParameter("@PropertyValue", SqlDbType.NVarChar) { Value = propertyValue });

				DB.ExecuteNonQuery(command);
			}
		}

		[Obsolete("Get the users from the Membership object and use LastLoginDate instead", true)]
		internal DateTime GetLastLoginDateForUser(Guid userId, string applicationName)
		{
			// A default DateTime is returned when no membership row matches.
			DateTime lastLoginDate = new DateTime();
			using (DbCommand command = DB.CreateCommand(
@"
SELECT
	m.LastLoginDate
FROM
	aspnet_Applications A, aspnet_Membership M
WHERE
	a.ApplicationId = M.ApplicationId
AND
	a.ApplicationName = @ApplicationName
AND 
	M.UserId = @UserId
"))
			{
				// ApplicationName is matched as passed, not lower-cased as in the other
				// application-scoped queries.
				command.Parameters.Add(new SqlParameter("@ApplicationName", SqlDbType.VarChar) { Value = applicationName });
				command.Parameters.Add(new SqlParameter("@UserId", SqlDbType.UniqueIdentifier) { Value = userId });

				// Only SingleResult is given here, so the connection is closed explicitly after
				// the reader.
				using (IDataReader idr = DB.ExecuteReader(command, CommandBehavior.SingleResult))
				{
					if (idr.Read())
					{
						lastLoginDate = (DateTime)idr["LastLoginDate"];
					}
				}

				DB.CloseConnection(command.Connection);
			}
			return lastLoginDate;
		}

		[Obsolete("Should not be used, but only a warning")]
		internal Guid GetRoleId(string roleName, string applicationId)
		{
			// Guid.Empty is returned when no role matches.
			Guid roleId = new Guid();
			
			using (DbCommand command = DB.CreateCommand(
@"
SELECT
  RoleId
FROM
  aspnet_Roles
WHERE
  RoleName = @RoleName
AND
  ApplicationId = @ApplicationId
"))
			{
				command.Parameters.Add(new SqlParameter("@RoleName", SqlDbType.VarChar) { Value = roleName });
				// applicationId arrives as a string and is sent as VarChar. The server converts it
				// for comparison with ApplicationId.
				command.Parameters.Add(new SqlParameter("@ApplicationId", SqlDbType.VarChar) { Value = applicationId });

				using (IDataReader idr = DB.ExecuteReader(command, CommandBehavior.SingleResult))
				{
					if (idr.Read())
					{
						roleId = (Guid)idr["RoleId"];
					}
				}

				DB.CloseConnection(command.Connection);
			}
			return roleId;
		}

		internal void DeleteSignInDetails(Guid userId)
		{
			// Removes every tbl_userSignIn row for the user. Affecting zero rows is not treated
			// specially.
			using (DbCommand command = DB.CreateCommand(
@"
DELETE
FROM tbl_userSignIn
WHERE userId = @userId
"))
			{
				command.Parameters.Add(new SqlParameter("@userId", SqlDbType.UniqueIdentifier) { Value = userId}); 
				DB.ExecuteNonQuery(command);
			}
		}

		[Obsolete("This should never have existed", true)]
		internal void ChangeUserName(Guid userId, string newusername)
		{
			// Sets UserName and LoweredUserName together, so lookups on the lowered column see the
			// new name. The UPDATE is filtered by userId alone.
			DbCommand command = DB.CreateCommand(
@"
UPDATE aspnet_Users Set UserName=@UserName, LoweredUserName = @LoweredUserName where userId=@userId");
			try
			{
				command.Parameters.Add(new SqlParameter("@UserName", SqlDbType.NVarChar, 256) { Value = newusername });
				command.Parameters.Add(new SqlParameter("@LoweredUserName", SqlDbType.NVarChar, 256) { Value = newusername.ToLower() });
				command.Parameters.Add(new SqlParameter("@userId", SqlDbType.UniqueIdentifier) { Value = userId });
				DB.ExecuteNonQuery(command);
			}
			finally
			{
				// Disposing in finally releases the command even when execution throws, as a using
				// block would.
				if (command != null) ((IDisposable)command).Dispose();
			}
		}
	}
}
