/*
 * Reads and writes organisations in an SQL Server table, and answers questions about the
 * organisation hierarchy and its members. Inserts, updates and searches go through the base DAO
 * and the database helpers, and any row read as an organisation is mapped by GetFromDataRowStatic.
 * Parent, child and tree questions are handed to the domain objects themselves. The tree-wide
 * queries run recursive SQL over the 'Parent' relationship links instead, starting at a root id
 * and walking down to children while skipping terminated organisations. Member and account lookups
 * join the organisation's user-group links to user links, the membership and profile tables and,
 * for accounts, account records, then build User objects from five columns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using SYNEMEX.Library.DAO.MsSQL;
using SYNEMEX.Library.Domain;
using SYNEMEX.Library.Domain.Hierarchy;
using SYNEMEX.JALNEBEX.Organisations.Domain;
using SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts;
using SYNEMEX.JALNEBEX.Users.Domain;

#region

#endregion

namespace SYNEMEX.JALNEBEX.Organisations.DAO.MsSQL
{
    /// <summary>
    ///     Repository implementation for the organisation domain objects using MsSQL.
    /// </summary>
    public class OrganisationDao : AbstractBaseDao<Organisation>, IOrganisationDao
    {
        /// <summary>
        ///     Constructor for the OrganisationDao
        /// </summary>
        public OrganisationDao()
        {
            // The column order here is relied on elsewhere. Create strips the leading "id, " and
            // matches the remaining six columns by position to its VALUES list.
            // GetFromDataRowStatic reads email by ordinal 4, which is its fifth position here.
            DbFields = "id, name, description,logoPath,email,terminated,enabled";
            DbTableName = "tbl_organisations";
            DbDefaultOrderBy = "id";
            // The connection alias comes from the OrganisationDaoConnectionStringAlias app
            // setting. A missing or empty setting falls back to defaultDatabase, and every query
            // in this class uses the alias chosen here.
            DbAlias = ConfigurationManager.AppSettings["OrganisationDaoConnectionStringAlias"];
            if (String.IsNullOrEmpty(DbAlias))
            {
                DbAlias = "defaultDatabase";
            }
        }

        /// <summary>
        ///     Get an organisation instance from the data row
        /// </summary>
        /// <param name="reader"> Datarow to get data from </param>
        /// <returns> Returns a populated instance of organisation class </returns>
        public override Organisation GetFromDataRow(IDataRecord reader)
        {
            // Delegates to the static mapper, so instance callers and static callers get objects
            // built the same way.
            return GetFromDataRowStatic(reader);
        }

        /// <summary>
        /// Static, so rows can be mapped without a DAO instance. Text columns go through
        /// Convert.ToString, which turns a database null into an empty string. Enabled is cast
        /// directly, so a null there throws. The terminated column is selected by the queries but
        /// is not copied onto the object.
        /// </summary>
        public static Organisation GetFromDataRowStatic(IDataRecord reader)
        {
            // Email is tested for null by ordinal 4, so any reader passed here must keep email as
            // its fifth column. The DbFields order and the IndentedOrganisationList select both do
            // this. Id is parsed from its string form.
            return new Organisation
            {
                Id = new Guid(reader["id"].ToString()),
                Name = Convert.ToString(reader["name"]),
                Description = Convert.ToString(reader["Description"]),
                LogoPath = Convert.ToString(reader["logoPath"]),
                Email = reader.IsDBNull(4) ? "" : (string)reader["email"],
                Enabled = (bool)reader["enabled"]
            };
        }

        public UserGroup GetUserGroupForOrganisation(Organisation org)
        {
            // Delegates to the organisation's PrimaryUserGroup; this method issues no SQL itself.
            return org.PrimaryUserGroup();
        }

        public Guid Create(string name, string description)
        {
            SqlCommand cmd;
            // Once the "id, " prefix is removed, the column list reads name, description,
            // logoPath, email, terminated, enabled. The VALUES map onto it as name, description,
            // empty logo path, empty email, null terminated and enabled set to 1. Id is not
            // supplied, so its value comes from the table.
            cmd
                = new SqlCommand(
                    string.Format(@"
            INSERT INTO {0} ({1})
            VALUES (@Name, @Description,'','',null,1);
            ", DbTableName, DbFields.Replace("id, ", string.Empty)));

            // The parameter size is the name's own length, so a null name throws before any
            // command is sent.
            cmd.Parameters.Add("@Name", SqlDbType.NVarChar, name.Length).Value = name;
            cmd.Parameters.Add("@Description", SqlDbType.NText).Value = description;

            return MsSqlDatabaseUtils.ExecuteSqlInsertCommand(DbAlias, cmd);
        }

        public Guid Create(string name, string description, string logoPath)
        {
            SqlCommand cmd;
            // Same insert as the two-argument overload, except that the logo path is supplied
            // instead of left empty. Email is still empty, terminated null and enabled 1.
            cmd
                = new SqlCommand(
                    string.Format(@"
            INSERT INTO {0} ({1})
            VALUES (@Name, @Description,@LogoPath,'',null,1);
            ", DbTableName, DbFields.Replace("id, ", string.Empty)));

            cmd.Parameters.Add("@Name", SqlDbType.NVarChar, name.Length).Value = name;
            cmd.Parameters.Add("@Description", SqlDbType.NText).Value = description;
            // A size of 100 limits how much of logoPath is sent, so a longer path is truncated to
            // its first 100 characters.
            cmd.Parameters.Add("@logoPath", SqlDbType.NVarChar, 100).Value = logoPath;

            return MsSqlDatabaseUtils.ExecuteSqlInsertCommand(DbAlias, cmd);
        }

        /// <summary>
        ///     Return a list of children for a list of organisations
        /// </summary>
        /// <param name="children"> </param>
        /// <returns> </returns>
        public virtual List<Organisation> Children(List<Organisation> children)
        {
            // Returns the list unchanged. Because it is virtual, a derived DAO can override it to
            // filter or extend what Children(Organisation) returns.
            return children;
        }

        /// <summary>
        ///     Return a list of organisation's children by organisation's id
        /// </summary>
        /// <param name="id"> </param>
        /// <returns> </returns>
        public virtual List<Organisation> GetByParentId(Guid id)
        {
            // The children come from the loaded organisation's Children property, not from a query
            // in this class.
            List<Organisation> results = GetById(id).Children;
            return results;
        }

        /// <summary>
        ///     Return all organisations in the tree of the organisation with the given id
        /// </summary>
        /// <param name="id"> </param>
        /// <returns> </returns>
        public virtual List<Organisation> GetByTreeId(Guid id)
        {
            Organisation o = GetById(id);

            var results = new List<Organisation>();

            // AddRange copies the items into a new list, so changing the returned list does not
            // alter the collection the domain method produced.
            results.AddRange(o.GetAllDescendantsOfTopLevelParent<Organisation>());

            return results;
        }

        public void Update(Organisation organisation)
        {
            // An organisation without an Id has never been stored, and it is rejected before any
            // SQL is built.
            if (!organisation.Id.HasValue)
            {
                throw new OrganisationException("Cannot update non-persistent organisation");
            }
            // Name, description, logo path, email and enabled are all overwritten on each call, so
            // the object passed in must be fully populated. The terminated column is never written
            // here.
            SqlCommand cmd
                = new SqlCommand(
                    string.Format(@"
            UPDATE {0}
            SET 
                name = @Name,
                description = @Description,
				logoPath = @logoPath,
                email = @email,
                enabled = @enabled
            WHERE id = @Id;
       
            ", DbTableName));

            cmd.Parameters.Add("@Id", SqlDbType.UniqueIdentifier).Value = organisation.Id.Value;
            // The Name length sizes its own parameter, so a null Name throws at this point.
            cmd.Parameters.Add("@Name", SqlDbType.NVarChar, organisation.Name.Length).Value = organisation.Name;
            cmd.Parameters.Add("@Description", SqlDbType.NText).Value = organisation.Description;
            // A null logo path or email is stored as an empty string, which matches what Create
            // inserts for them.
            cmd.Parameters.Add("@logoPath", SqlDbType.NText).Value = organisation.LogoPath ?? "";
            cmd.Parameters.Add("@email", SqlDbType.NText).Value = organisation.Email ?? "";
            cmd.Parameters.Add("@enabled", SqlDbType.Bit).Value = organisation.Enabled;

            MsSqlDatabaseUtils.ExecuteNonQuery(DbAlias, cmd);
        }

        /// <summary>
        ///     Delete an organisation with a given organisation id
        /// </summary>
        /// <param name="id"> </param>
        /// <param name="deleteChildren"> </param>
        /// <returns> </returns>
        public virtual bool Delete(Guid id, bool deleteChildren)
        {
            Delete(id);
            return true;
        }

        /// <summary>
        ///     Search for a string in organisation name and return
        ///     a list of organisations with names that contain the search string
        /// </summary>
        /// <param name="term"> </param>
        /// <returns> </returns>
        public List<Organisation> Search(string term)
        {
            List<Organisation> organisations = new List<Organisation>();
            // The term is concatenated into the LIKE pattern on both sides, so a % or _ inside the
            // term still acts as a wildcard. The schema comes from the base class's DbSchema and
            // is bracketed together with the table name.
            using (
                SqlCommand cmd =
                    new SqlCommand(
                        string.Format(@"
			SELECT {0}
			FROM [{2}].[{1}]
			WHERE name LIKE '%'+@term+'%'", DbFields, DbTableName, DbSchema)))
            {
                // A null term throws on term.Length before the query runs.
                cmd.Parameters.Add("@term", SqlDbType.NVarChar, term.Length).Value = term;
                using (IDataReader reader = AbstractDatabaseUtils.ExecuteReader(DbAlias, cmd))
                {
                    while (reader.Read())
                    {
                        // Uses the virtual GetFromDataRow, so an override of the mapper also
                        // applies to search results.
                        organisations.Add(GetFromDataRow(reader));
                    }
                    reader.Close();
                }
            }
            return organisations;
        }

        public List<Organisation> Children(Organisation org)
        {
            List<Organisation> children = new List<Organisation>();

            // Immediate children are collected first and then passed through the virtual
            // Children(List) hook, which by default returns them unchanged.
            children.AddRange(org.GetImmediateChildren<Organisation>());
            children = Children(children);

            return children;
        }

        //Gather organisation's immidiate parent
        public Organisation Parent(Organisation org)
        {
            return org.GetImmediateParent<Organisation>();
        }

        public void DeleteContainerItems(Organisation org, bool deleteChildren)
        {
            SynemexContainer.DeleteContainerItems(org, deleteChildren);
        }

        public List<Organisation> GetOrganisationsForUser(Guid userId)
        {
            // There are two different empty outcomes. Null is returned when the user does not
            // exist or belongs to no group. An empty list is returned when groups exist but none
            // of them is an organisation's primary group. Callers must check for null.
            User currentUser = User.GetById(userId);
            if (currentUser == null)
            {
                return null;
            }
            List<UserGroup> userGroups = UserGroup.GetGroupsForUser(currentUser);
            if (userGroups == null || !userGroups.Any())
            {
                return null;
            }
            // Each group is mapped through GetByPrimaryUserGroup, and groups that are no
            // organisation's primary group yield null and are dropped. No Distinct is applied, so
            // two groups mapping to the same organisation list it twice.
            List<Organisation> organisations =
                userGroups.Select(GetByPrimaryUserGroup).Where(org => org != null).ToList();
            return organisations;
        }

        public void CreateParentLink(Organisation child, Organisation parent)
        {
            child.CreateParentLink(parent);
        }

        public Organisation GetByPrimaryUserGroup(UserGroup userGroup)
        {
            return UserGroup.GetIdentifiableByPrimaryUserGroup<Organisation>(userGroup);
        }

        public List<Organisation> IndentedOrganisationList(Organisation org, string indentString, int indent = 0)
        {
            List<Organisation> organisations = new List<Organisation>();

            // A null organisation gives an empty list without opening a connection.
            if (org != null)
            {
                // The connection is disposed at the end of this using block, which is after the
                // reader inside it has been consumed and closed.
                using (DbConnection conn = AbstractDatabaseUtils.CreateOpenConnection(DbAlias))
                {
                    DbCommand command = conn.CreateCommand();
                    command.Connection = conn;

                    DbParameter prm = command.CreateParameter();
                    prm.ParameterName = "rootId";
                    // GetValueOrDefault means an organisation without an Id does not throw here.
                    prm.Value = org.Id.GetValueOrDefault();
                    prm.DbType = DbType.Guid;
                    command.Parameters.Add(prm);

                    DbParameter ind = command.CreateParameter();
                    ind.ParameterName = "indentString";
                    // The indent string is repeated twice per level. For example, "-" at level 2
                    // becomes "----" in front of the name.
                    ind.Value = indentString;
                    ind.DbType = DbType.String;
                    command.Parameters.Add(ind);

                    // The recursive CTE starts at the root with level 0 and a path equal to its
                    // name. It then keeps adding organisations whose 'Parent' link points at one
                    // already found, adding one to the level and appending the child's name to the
                    // parent's path. Children with a terminated value are excluded, which cuts off
                    // their whole subtree, while the root is included even if terminated. Sorting
                    // by path places each child after its parent: root A with children B and C,
                    // and D under B, gives paths A, AB, ABD, AC, so the order is A, B, D, C. SQL
                    // Server's default limit of 100 recursion levels applies.
                    command.CommandText = @"
WITH organisations (id, name, description, logopath, email, terminated,enabled, parent, level, path)
AS
(
	SELECT o.Id as Id, o.name, o.description, o.logopath, o.email, o.terminated,o.enabled, cast(null as uniqueidentifier) as Parent, 0 AS LEVEL, CAST(o.name as nvarchar(max)) as path FROM
	dbo.tbl_organisations as o
	WHERE o.id = @rootId
	UNION ALL
	SELECT rl.sourceObjectID as Id, o3.name, o3.description, o3.logopath, o3.email,  o3.terminated,o3.enabled,rl.targetObjectID as Parent, Level + 1, CAST(o2.path as nvarchar(max)) + CAST(o3.name as nvarchar(max)) as path
	FROM tbl_relationshipLinks as rl
	INNER JOIN organisations as o2 on rl.targetObjectID = o2.id and rl.linkName = 'Parent' and rl.targetObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and rl.sourceObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
	INNER JOIN dbo.tbl_organisations as o3 on rl.sourceObjectID = o3.id and o3.terminated is null	
)
SELECT id, REPLICATE(@indentString, level*2) + name as name, description, logopath, email, terminated,enabled from organisations
order by path
";
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Name holds the indented display text, so passing one of these
                            // objects to Update would store the prefix as part of the name.
                            organisations.Add(GetFromDataRow(reader));
                        }
                    }
                }
            }

            return organisations;
        }

        public DataTable GetOrganisationListWithUserNumbers(Guid id)
        {
            // The table is built by hand with eight columns: id, parentId, name, description,
            // logopath, email, enabled and activeUsers. Terminated is queried but has no column.
            DataTable d = new DataTable();
            DataColumn dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.Guid");
            dc.ColumnName = "id";
            dc.Unique = true;
            dc.AutoIncrement = false;
            d.Columns.Add(dc);

            dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.Guid");
            dc.ColumnName = "parentId";
            dc.Unique = false;
            dc.AutoIncrement = false;
            d.Columns.Add(dc);

            dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "name";
            dc.AutoIncrement = false;
            dc.ReadOnly = false;
            dc.Unique = false;
            d.Columns.Add(dc);

            dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "description";
            dc.AutoIncrement = false;
            dc.ReadOnly = false;
            dc.Unique = false;
            d.Columns.Add(dc);

            dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "logopath";
            dc.AutoIncrement = false;
            dc.ReadOnly = false;
            dc.Unique = false;
            d.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "email";
            dc.AutoIncrement = false;
            dc.ReadOnly = false;
            dc.Unique = false;
            d.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "enabled";
            dc.AutoIncrement = false;
            dc.ReadOnly = false;
            dc.Unique = false;
            d.Columns.Add(dc);


            dc = new DataColumn();

            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "activeUsers";
            dc.AutoIncrement = false;
            dc.ReadOnly = false;
            dc.Unique = false;
            d.Columns.Add(dc);


            DataRow r;

            DataColumn[] PriKey = new DataColumn[1];
            PriKey[0] = d.Columns["id"];

            // Id is the primary key, so adding a second row with the same id throws a
            // ConstraintException. That happens if the tree walk reaches one organisation along
            // two parent links.
            d.PrimaryKey = PriKey;

            // When id equals Guid.Empty no query runs, and the caller receives the schema with no
            // rows.
            if (id != Guid.Empty)
            {
                using (DbConnection conn = AbstractDatabaseUtils.CreateOpenConnection(DbAlias))
                {
                    DbCommand command = conn.CreateCommand();
                    command.Connection = conn;

                    DbParameter prm = command.CreateParameter();
                    prm.ParameterName = "rootId";
                    prm.Value = id;
                    prm.DbType = DbType.Guid;
                    command.Parameters.Add(prm);

                    // The script first copies the root and all non-terminated descendants into a
                    // table variable, each with its parent id and activeUsers set to 0, using the
                    // same recursive walk as IndentedOrganisationList. A cursor then visits each
                    // organisation, rebuilds the subtree below it and sets activeUsers. The count
                    // covers rows reached through that subtree's 'UserGroup' links, the groups'
                    // 'User' links, the membership tables and an 'AccountToUser' account whose
                    // status is Registered or Active. Users carrying a 'Deleted' metadata item are
                    // skipped. Each count therefore includes users of all descendants as well as
                    // the organisation's own. The final rows are sorted by name.
                    command.CommandText = @"
            DECLARE @orgTable TABLE (orgId UniqueIdentifier,name nvarchar(500),description nvarchar(2000),logopath nvarchar(500),parentId UniqueIdentifier,terminated datetime,email nvarchar(500),enabled bit,activeUsers int DEFAULT 0);
            WITH organisations (id, name, description, logopath, email, terminated,enabled, parent, level, path)
            AS
            (
	            SELECT o.Id as Id, o.name, o.description, o.logopath, o.email, o.terminated,o.enabled, cast(null as uniqueidentifier) as Parent, 0 AS LEVEL, CAST(o.name as nvarchar(max)) as path FROM
	            dbo.tbl_organisations as o
	            WHERE o.id = @rootId
	            UNION ALL
	            SELECT rl.sourceObjectID as Id, o3.name, o3.description, o3.logopath, o3.email,  o3.terminated,o3.enabled,rl.targetObjectID as Parent, Level + 1, CAST(o2.path as nvarchar(max)) + CAST(o3.name as nvarchar(max)) as path
	            FROM tbl_relationshipLinks as rl
	            INNER JOIN organisations as o2 on rl.targetObjectID = o2.id and rl.linkName = 'Parent' and rl.targetObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and rl.sourceObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
	            INNER JOIN dbo.tbl_organisations as o3 on rl.sourceObjectID = o3.id and o3.terminated is null	
            )
            INSERT INTO @orgTable
            SELECT 
            o.Id as Id,
            o.name,
            o.description,
            o.logopath,
            o.parent,
            o.terminated,
            o.email,
            o.enabled,
            0
            from organisations as o

            DECLARE @orgID UniqueIdentifier
            declare cur CURSOR LOCAL for 
            SELECT orgId from @orgTable
            open cur
            fetch next from cur into @orgID
            while @@FETCH_STATUS = 0 BEGIN

            WITH organisations (id, parent, level)
            AS
            (
	            SELECT o.Id as Id, cast(null as uniqueidentifier) as Parent, 0 AS LEVEL FROM
	            dbo.tbl_organisations as o
	            WHERE o.id = @orgID
	            UNION ALL
	            SELECT rl.sourceObjectID as Id, rl.targetObjectID as Parent, Level + 1
	            FROM tbl_relationshipLinks as rl
	            INNER JOIN organisations as o2 on rl.targetObjectID = o2.id and rl.linkName = 'Parent' and rl.targetObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and rl.sourceObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
	            INNER JOIN dbo.tbl_organisations as o3 on rl.sourceObjectID = o3.id and o3.terminated is null
            )
            UPDATE @orgTable  SET activeUsers =(	SELECT COUNT(u.UserName) from organisations as o
						            INNER JOIN tbl_relationshipLinks as ug on o.id = ug.sourceObjectID and ug.linkName = 'UserGroup' and ug.sourceObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and ug.targetObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.UserGroup, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
						            INNER JOIN tbl_relationshipLinks as ugu on ug.targetObjectID = ugu.sourceObjectID and ugu.linkName = 'User' and ugu.sourceObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.UserGroup, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and ugu.targetObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
						            INNER JOIN dbo.aspnet_Membership as m on ugu.targetObjectID = m.UserId
						            INNER JOIN dbo.aspnet_Users as u on m.UserId = u.UserId
						            LEFT OUTER JOIN dbo.aspnet_Profile as fn on fn.UserId = u.UserId and fn.PropertyName = 'FirstName'
						            LEFT OUTER JOIN dbo.aspnet_Profile as ln on ln.UserId = u.UserId and ln.PropertyName = 'LastName'
						            INNER JOIN tbl_relationshipLinks as ua on ua.sourceObjectID = u.UserId and ua.linkName = 'AccountToUser'  and ua.sourceObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and ua.targetObjectType = 'SYNEMEX.Accounts.Domain.Account, SYNEMEX.Accounts, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
						            INNER JOIN [dbo].[account] as ac on ac.accountId = ua.targetObjectID
						            LEFT OUTER JOIN dbo.tbl_metaDataItems as um on um.objectId = ugu.targetObjectID and um.metaKey = 'Deleted' and um.objectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
						            where um.metaValue is null
						            and um.metaValue is null
						            and ( ac.status = 'Registered' Or ac.status = 'Active' )
            )
            WHERE orgId = @orgID
            fetch next from cur into @orgID;
            END
            SELECT orgId as id,name,description,logopath,email,terminated,parentId,enabled,activeUsers  FROM @orgTable
            ORDER BY name
";
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            r = d.NewRow();
                            // Columns are read by name, except that the null check on parentId
                            // uses ordinal 6, its position in the script's final SELECT.
                            r["id"] = new Guid(reader["id"].ToString());
                            // The root has no parent in the walk, so its parentId is set to
                            // Guid.Empty here.
                            r["parentId"]
                                = reader.IsDBNull(6) ? Guid.Empty : new Guid(reader["parentId"].ToString());
                            r["name"] = Convert.ToString(reader["name"]);
                            r["description"] = Convert.ToString(reader["description"]);
                            r["email"] = Convert.ToString(reader["email"]);
                            r["logopath"] = Convert.ToString(reader["logopath"]);
                            r["enabled"] = Convert.ToBoolean(reader["enabled"]);
                            r["activeUsers"] = Convert.ToString(reader["activeUsers"]);
                            d.Rows.Add(r);
                        }
                    }
                }
            }

            return d;
        }

        public bool IsTopLevelParent(Organisation org)
        {
            // True whenever the organisation has no immediate parent, whether or not it has
            // children.
            return org.GetImmediateParent<Organisation>() == null;
        }

        public void AddUserToOrganisation(Organisation org, User user)
        {
            // Membership is changed on the object returned by the organisation's UserGroup
            // property; this class issues no SQL for it.
            UserGroup grp = org.UserGroup;
            grp.AddUser(user);
        }

        public void RemoveUserFromOrganisation(Organisation org, User user)
        {
            UserGroup grp = org.UserGroup;
            grp.RemoveUserNoCheck(user);
        }

        public void AddAdminToOrganisation(Organisation org, User user)
        {
            throw new NotImplementedException();
        }

        public void RemoveAdminFromOrganisation(Organisation org, User user)
        {
            throw new NotImplementedException();
        }

        public List<User> GetUsersForOrganisation(Organisation organisation, bool includeChildren)
        {
            List<User> users = new List<User>();

            // A null organisation yields an empty list rather than null, unlike
            // GetOrganisationsForUser.
            if (organisation == null)
            {
                return users;
            }

            using (DbConnection conn = AbstractDatabaseUtils.CreateOpenConnection(DbAlias))
            {
                DbCommand command = conn.CreateCommand();
                command.Connection = conn;
                if (command.Connection.State != ConnectionState.Open)
                {
                    command.Connection.Open();
                }

                DbParameter prm = command.CreateParameter();
                prm.DbType = DbType.Guid;
                prm.ParameterName = "rootId";
                // The parameter is created before the query text is chosen and added after it.
                // Both query variants use @rootId, so the one parameter serves either.
                prm.Value = organisation.Id;

                // The includeChildren flag switches between a recursive walk that collects users
                // of the whole non-terminated subtree and a single join on the organisation
                // itself.
                if (includeChildren)
                {
                    // Users are found through the organisations' 'UserGroup' links, then each
                    // group's 'User' links, then the membership, users and profile tables. The
                    // left join on a 'Deleted' metadata item plus the null test keeps only users
                    // with no such item, or with one whose value is null. Unlike
                    // GetAccountsForOrganisation, no account status filter is applied. A user
                    // reached through several group links in the subtree appears once per link.
                    command.CommandText = @"
WITH organisations (id, parent, level)
AS
(
	SELECT o.Id as Id, cast(null as uniqueidentifier) as Parent, 0 AS LEVEL FROM
	dbo.tbl_organisations as o
	WHERE o.id = @rootId
	UNION ALL
	SELECT rl.sourceObjectID as Id, rl.targetObjectID as Parent, Level + 1
	FROM tbl_relationshipLinks as rl
	INNER JOIN organisations as o2 on rl.targetObjectID = o2.id and rl.linkName = 'Parent' and rl.targetObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and rl.sourceObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
	INNER JOIN dbo.tbl_organisations as o3 on rl.sourceObjectID = o3.id and o3.terminated is null
)
SELECT ugu.targetObjectID, m.Email, u.UserName, fn.PropertyValueString as FirstName, ln.PropertyValueString as LastName from organisations as o
INNER JOIN tbl_relationshipLinks as ug on o.id = ug.sourceObjectID and ug.linkName = 'UserGroup' and ug.sourceObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and ug.targetObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.UserGroup, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
INNER JOIN tbl_relationshipLinks as ugu on ug.targetObjectID = ugu.sourceObjectID and ugu.linkName = 'User' and ugu.sourceObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.UserGroup, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and ugu.targetObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
INNER JOIN dbo.aspnet_Membership as m on ugu.targetObjectID = m.UserId
INNER JOIN dbo.aspnet_Users as u on m.UserId = u.UserId
LEFT OUTER JOIN dbo.aspnet_Profile as fn on fn.UserId = u.UserId and fn.PropertyName = 'FirstName'
LEFT OUTER JOIN dbo.aspnet_Profile as ln on ln.UserId = u.UserId and ln.PropertyName = 'LastName'
LEFT OUTER JOIN dbo.tbl_metaDataItems as um on um.objectId = ugu.targetObjectID and um.metaKey = 'Deleted' and um.objectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
where um.metaValue is null
";
                }
                else
                {
                    // The same joins without the recursive part, so only users of the organisation
                    // whose id is @rootId are returned.
                    command.CommandText = @"
SELECT ugu.targetObjectID, m.Email, u.UserName, fn.PropertyValueString as FirstName, ln.PropertyValueString as LastName from tbl_organisations as o
INNER JOIN tbl_relationshipLinks as ug on o.id = ug.sourceObjectID and ug.linkName = 'UserGroup' and ug.sourceObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and ug.targetObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.UserGroup, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
INNER JOIN tbl_relationshipLinks as ugu on ug.targetObjectID = ugu.sourceObjectID and ugu.linkName = 'User' and ugu.sourceObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.UserGroup, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and ugu.targetObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
INNER JOIN dbo.aspnet_Membership as m on ugu.targetObjectID = m.UserId
INNER JOIN dbo.aspnet_Users as u on m.UserId = u.UserId
LEFT OUTER JOIN dbo.aspnet_Profile as fn on fn.UserId = u.UserId and fn.PropertyName = 'FirstName'
LEFT OUTER JOIN dbo.aspnet_Profile as ln on ln.UserId = u.UserId and ln.PropertyName = 'LastName'
LEFT OUTER JOIN dbo.tbl_metaDataItems as um on um.objectId = ugu.targetObjectID and um.metaKey = 'Deleted' and um.objectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
where um.metaValue is null and o.id = @rootId
";
                }

                command.Parameters.Add(prm);

                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The constructor receives id, user name, email, first name and last name,
                        // which are reader columns 0, 2, 1, 3 and 4 in that order. A missing
                        // profile name comes back as DBNull, and ToString turns it into an empty
                        // string.
                        users.Add(
                            new User(
                                Guid.Parse(reader[0].ToString()),
                                reader[2].ToString(),
                                reader[1].ToString(),
                                reader[3].ToString(),
                                reader[4].ToString(),
                                false));
                    }
                }
            }

            return users;
        }

        public List<User> GetAdminsForOrganisation(Organisation org)
        {
            throw new NotImplementedException();
        }

        public List<User> GetAccountsForOrganisation(Organisation org, bool active)
        {
            List<User> users = new List<User>();

            // A null organisation yields an empty list without touching the database.
            if (org == null)
            {
                return users;
            }

            // The filter is one of two fixed literals appended to the SQL, so no caller text
            // reaches the statement. An account with a null status matches neither literal,
            // because both comparisons evaluate to unknown under SQL's three-valued logic.
            string status =
                active
                    ? "and ( ac.status = 'Registered' Or ac.status = 'Active' )"
                    : "and ( ac.status != 'Registered' And ac.status != 'Active' )";

            using (DbConnection conn = AbstractDatabaseUtils.CreateOpenConnection(DbAlias))
            {
                DbCommand command = conn.CreateCommand();
                command.Connection = conn;
                if (command.Connection.State != ConnectionState.Open)
                {
                    command.Connection.Open();
                }

                DbParameter prm = command.CreateParameter();
                prm.DbType = DbType.Guid;
                prm.ParameterName = "rootId";
                prm.Value = org.Id;

                // Only the organisation itself is searched, not its descendants. The inner joins
                // to the 'AccountToUser' link and the account table mean a user without an account
                // appears in neither the active nor the inactive list.
                command.CommandText = @"
SELECT ugu.targetObjectID, m.Email, u.UserName, fn.PropertyValueString as FirstName, ln.PropertyValueString as LastName from tbl_organisations as o
INNER JOIN tbl_relationshipLinks as ug on o.id = ug.sourceObjectID and ug.linkName = 'UserGroup' and ug.sourceObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and ug.targetObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.UserGroup, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
INNER JOIN tbl_relationshipLinks as ugu on ug.targetObjectID = ugu.sourceObjectID and ugu.linkName = 'User' and ugu.sourceObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.UserGroup, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and ugu.targetObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
INNER JOIN dbo.aspnet_Membership as m on ugu.targetObjectID = m.UserId
INNER JOIN dbo.aspnet_Users as u on m.UserId = u.UserId

INNER JOIN tbl_relationshipLinks as ua on ua.sourceObjectID = u.UserId and ua.linkName = 'AccountToUser'  and ua.sourceObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and ua.targetObjectType = 'SYNEMEX.Accounts.Domain.Account, SYNEMEX.Accounts, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
INNER JOIN [dbo].[account] as ac on ac.accountId = ua.targetObjectID

LEFT OUTER JOIN dbo.aspnet_Profile as fn on fn.UserId = u.UserId and fn.PropertyName = 'FirstName'
LEFT OUTER JOIN dbo.aspnet_Profile as ln on ln.UserId = u.UserId and ln.PropertyName = 'LastName'
LEFT OUTER JOIN dbo.tbl_metaDataItems as um on um.objectId = ugu.targetObjectID and um.metaKey = 'Deleted' and um.objectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
where um.metaValue is null 
and o.id = @rootId
" + status;

                command.Parameters.Add(prm);

                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Rows are mapped to User with the same column order as in
                        // GetUsersForOrganisation.
                        users.Add(
                            new User(
                                Guid.Parse(reader[0].ToString()),
                                reader[2].ToString(),
                                reader[1].ToString(),
                                reader[3].ToString(),
                                reader[4].ToString(),
                                false));
                    }
                }
            }

            return users;
        }
    }
}
