/*
 * Loads, lists, creates, renames and deletes user groups in tbl_userGroups, whose memberships live
 * in tbl_UserGroupsUsers as group id and user id pairs. Each method builds its own command, runs
 * it through the DB helpers and closes or releases the connection afterwards. GetGroup fills the
 * member list with GenericProfile objects from aspnet_Profile only once the group row is found.
 * Add and Update write membership rows by batching one INSERT per user id into a single command
 * text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Xml.XPath;
using System.Xml.Xsl;
using SYNEMEX.Data;

namespace SYNEMEX.Web.User
{
	// apparently all these functions and classes should never have been available in a public assembly, so made them internal
	internal static class UserGroupData
	{
		/// <summary>
		/// Returns a default UserGroup when no row has this id; otherwise returns the group with
		/// its members loaded.
		/// </summary>
		internal static SYNEMEX.Web.User.UserGroup GetGroup(int id)
		{
			UserGroup userGroup = new UserGroup();

			DbCommand userGroupCommand = DB.CreateCommand(
@"
SELECT id, name, orgGroupId
FROM tbl_userGroups
WHERE id = @Id");

			userGroupCommand.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int) { Value = id });

			using (IDataReader idr = DB.ExecuteReader(userGroupCommand, CommandBehavior.SingleRow | CommandBehavior.CloseConnection))
			{
				// With SingleRow at most one row is read, so the group is constructed at most
				// once.
				while (idr.Read())
					userGroup = new UserGroup((int)idr["id"], (string)idr["name"], (int)idr["orgGroupId"], new List<GenericProfile>());
			}

			DB.CloseConnection(userGroupCommand.Connection);

			// if this a valid user group then return all users in it
			if (userGroup.Id > 0)
			{
				DbCommand userGroupUsersCommand = DB.CreateCommand(
@"
SELECT 
	tbl_UserGroupsUsers.userId,
  (SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'FirstName' AND UserId = tbl_UserGroupsUsers.UserId) AS FirstName,
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'LastName' AND UserId = tbl_UserGroupsUsers.UserId) AS LastName,
	(SELECT PropertyValueString FROM aspnet_Profile WHERE PropertyName = 'Email' AND UserId = tbl_UserGroupsUsers.UserId) AS Email
FROM 
	tbl_UserGroupsUsers
WHERE
	tbl_UserGroupsUsers.userGroupId = @UserGroupId
");

				userGroupUsersCommand.Parameters.Add(new SqlParameter("@UserGroupId", SqlDbType.Int) { Value = userGroup.Id });

				using (IDataReader idr = DB.ExecuteReader(userGroupUsersCommand, CommandBehavior.CloseConnection))
				{
					while (idr.Read())
						userGroup.Users.Add(new GenericProfile((Guid)idr["userId"], idr["FirstName"] as string, idr["LastName"] as string, idr["Email"] as string));
				}

				DB.CloseConnection(userGroupUsersCommand.Connection);
			}
			
			return userGroup;
		}


		/// <summary>
		/// Maps each group id of one organisation group to its name. Keys and values are the boxed
		/// objects straight from the reader.
		/// </summary>
		internal static Hashtable GetGroupNames(int orgGroupId)
		{
			Hashtable hashtable = new Hashtable();
			
			SqlCommand userGroupCommand = new SqlCommand("SELECT id, name FROM tbl_userGroups WHERE orgGroupId = @OrgGroupId");
			userGroupCommand.Parameters.Add(new SqlParameter("@OrgGroupId", SqlDbType.Int) { Value = orgGroupId });

			using (IDataReader idr = DB.ExecuteReader(userGroupCommand, CommandBehavior.CloseConnection))
			{
				while (idr.Read())
					hashtable.Add(idr["id"], idr["name"]);
			}

			DB.CloseConnection(userGroupCommand.Connection);

			return hashtable;
		}

		internal static void Delete(int userGroupId)
		{
			// Membership rows are deleted before the group row, both in one command text and with
			// one @Id.
			DbCommand userGroupCommand = DB.CreateCommand(
@"
DELETE FROM tbl_UserGroupsUsers WHERE userGroupId = @Id
DELETE FROM tbl_userGroups WHERE id = @Id
");
			userGroupCommand.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int) { Value = userGroupId });
			DB.ExecuteNonQuery(userGroupCommand);
		}


		internal static UserGroup Add(string name, int orgGroupId, Guid[] userIds)
		{
			DbCommand userGroupCommand = DB.CreateCommand(
@"
INSERT INTO tbl_userGroups
	(name, orgGroupId)
VALUES
	(@Name, @OrgGroupId)
");
			
			userGroupCommand.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar) { Value = name });
			userGroupCommand.Parameters.Add(new SqlParameter("@OrgGroupId", SqlDbType.Int) { Value = orgGroupId });

			// The new group's id comes back from the insert helper and is bound into the
			// membership inserts.
			int userGroupId = SqlDB.ExecuteSQLInsertCommand(userGroupCommand);

			StringBuilder userGroupUsersCommandText = new StringBuilder();

			// Each Guid is written inside quotes and braces, a string form SQL Server converts to
			// uniqueidentifier. The group id stays a parameter.
			for (int i = 0; i < userIds.Length; i++)
				userGroupUsersCommandText.AppendFormat("INSERT INTO tbl_UserGroupsUsers (userGroupId, userId) VALUES (@UserGroupId, '{{{0}}}') ", userIds[i]);
			
			userGroupCommand = new SqlCommand(userGroupUsersCommandText.ToString());
			userGroupCommand.Parameters.Add(new SqlParameter("@UserGroupId", SqlDbType.Int) { Value = userGroupId });
			// With no user ids the batch text is empty, so that command is not run.
			if (userIds.Length > 0)
				DB.ExecuteNonQuery(userGroupCommand);

			return new UserGroup(userGroupId);
		}


		internal static UserGroup Update(int orgGroupId, string name, Guid[] userIds)
		{
			StringBuilder userGroupUsersCommandText = new StringBuilder();
			
			// Renames the group and replaces its whole membership: existing rows are deleted and
			// one INSERT per id is appended. An empty array therefore leaves the group with no
			// members.
			userGroupUsersCommandText.Append(
@"
UPDATE tbl_userGroups SET name = @Name WHERE id = @Id
DELETE FROM tbl_UserGroupsUsers WHERE userGroupId = @Id
");
			
			for (int i = 0; i < userIds.Length; i++)
				userGroupUsersCommandText.AppendFormat("INSERT INTO tbl_UserGroupsUsers (userGroupId, userId) VALUES (@Id, '{{{0}}}') ", userIds[i]);

			// The orgGroupId argument is what binds @Id. It therefore selects the tbl_userGroups
			// row by id and the membership rows by userGroupId.
			SqlCommand command =
			new SqlCommand(userGroupUsersCommandText.ToString())
			{
				Parameters =
				{
					new SqlParameter("@Name", SqlDbType.NVarChar) { Value = name },
					new SqlParameter("@Id", SqlDbType.Int) { Value = orgGroupId }
				}
			};

			DB.ExecuteNonQuery(command);

			// Returns a UserGroup constructed from the same id that was bound to @Id.
			return new UserGroup(orgGroupId);
		}
		
	}
}
