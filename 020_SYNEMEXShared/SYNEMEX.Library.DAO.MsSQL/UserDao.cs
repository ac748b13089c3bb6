/*
 * Reads users. Each public query appends a WHERE clause to one shared SELECT. Command adds the
 * @userType parameter that the SELECT's metadata join needs. Read maps each row to a User and then
 * fills the profile properties of every returned user with one more query. A user counts as
 * deleted when a 'Deleted' metadata item of the user's qualified type exists. GetAll leaves such
 * users out, while the lookups by id or name return them with Deleted set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.Users.Domain.DataContracts;

namespace SYNEMEX.Library.DAO.MsSQL
{
    /// <summary>
    /// Users from the membership tables (aspnet_Users, aspnet_Membership, one aspnet_Profile row a
    /// property) on the "defaultDatabase" connection; a user with a 'Deleted' metadata item is
    /// marked deleted.
    /// </summary>
    public class UserDao : IUserDao
    {
        public const string DbAlias = "defaultDatabase";

        /// <summary>
        /// Ends in a line break so that the WHERE text each caller appends starts on a fresh line.
        /// The left join keeps users with no 'Deleted' item and gives them a null metaValue.
        /// </summary>
        private const string Select = @"
SELECT u.UserId, u.UserName, m.Email, um.metaValue
FROM dbo.aspnet_Users AS u
INNER JOIN dbo.aspnet_Membership AS m ON m.UserId = u.UserId
LEFT OUTER JOIN dbo.tbl_metaDataItems AS um ON um.objectId = u.UserId AND um.metaKey = 'Deleted' AND um.objectType = @userType
";

        public User GetById(Guid id)
        {
            var command = Command(Select + "WHERE u.UserId = @userId");
            command.Parameters.Add("@userId", SqlDbType.UniqueIdentifier).Value = id;
            return Read(command).FirstOrDefault();
        }

        public User GetByUserName(string userName)
        {
            var command = Command(Select + "WHERE u.UserName = @userName");
            command.Parameters.Add("@userName", SqlDbType.NVarChar).Value = userName;
            return Read(command).FirstOrDefault();
        }

        public List<User> GetByIds(List<Guid> ids)
        {
            // A null or empty list returns an empty result without a query, since 'IN ()' would
            // not be valid SQL.
            if (ids == null || ids.Count == 0)
            {
                return new List<User>();
            }
            var command = Command(string.Empty);
            var names = new List<string>();
            for (var i = 0; i < ids.Count; i++)
            {
                names.Add("@id" + i);
                command.Parameters.Add("@id" + i, SqlDbType.UniqueIdentifier).Value = ids[i];
            }
            // There is one parameter per id, so two ids give 'IN (@id0,@id1)'. The text is set
            // after the loop that names and adds the parameters.
            command.CommandText = Select + "WHERE u.UserId IN (" + string.Join(",", names) + ")";
            return Read(command);
        }

        public List<User> GetAll()
        {
            return Read(Command(Select + "WHERE um.metaValue IS NULL ORDER BY u.UserName"));
        }

        private static SqlCommand Command(string text)
        {
            var command = new SqlCommand(text);
            // Every query built here uses @userType in its join, so it is added in this one place.
            command.Parameters.Add("@userType", SqlDbType.NVarChar).Value = User.QualifiedObjectType;
            return command;
        }

        private static List<User> Read(SqlCommand command)
        {
            var users = new List<User>();
            using (var reader = AbstractDatabaseUtils.ExecuteReader(DbAlias, command))
            {
                while (reader.Read())
                {
                    users.Add(new User
                    {
                        Id = reader.GetGuid(0),
                        UserName = reader.GetString(1),
                        Email = reader.IsDBNull(2) ? null : reader.GetString(2),
                        Deleted = !reader.IsDBNull(3)
                    });
                }
            }
            // Skips the profile query when nothing was read, since LoadProperties would otherwise
            // build an empty IN list.
            if (users.Count > 0)
            {
                LoadProperties(users);
            }
            return users;
        }

        private static void LoadProperties(List<User> users)
        {
            var command = new SqlCommand();
            var names = new List<string>();
            for (var i = 0; i < users.Count; i++)
            {
                names.Add("@id" + i);
                command.Parameters.Add("@id" + i, SqlDbType.UniqueIdentifier).Value = users[i].Id.Value;
            }
            command.CommandText = "SELECT UserId, PropertyName, PropertyValueString FROM dbo.aspnet_Profile WHERE UserId IN (" + string.Join(",", names) + ")";
            // Grouping by id lets a user that occurs twice in the list get the properties on every
            // copy, without a duplicate-key error.
            var byId = users.GroupBy(u => u.Id.Value).ToDictionary(g => g.Key, g => g.ToList());
            using (var reader = AbstractDatabaseUtils.ExecuteReader(DbAlias, command))
            {
                while (reader.Read())
                {
                    foreach (var user in byId[reader.GetGuid(0)])
                    {
                        // Each profile row holds one property. A repeated name overwrites the
                        // earlier value, and a database null is stored as null.
                        user.Properties[reader.GetString(1)] = reader.IsDBNull(2) ? null : reader.GetString(2);
                    }
                }
            }
        }
    }
}
