/*
 * Reads and writes organisation groups in tbl_orgGroups, their named detail values in
 * tbl_orgGroups_detail and user memberships in tbl_OrgGroupsUsers. Each method is static and
 * builds its own command, runs it through the DB helpers and maps the rows into Organisation,
 * GenericProfile or Support objects, so no state is shared between calls. Tree-shaped results come
 * either from a recursive CTE or from the fnc_orgGroupAncestry and fnc_orgGroupHierarchy table
 * functions. GetHierarchy loads a flat list and then rebuilds parent and child links with
 * FillOrganisationChildrenFromList. The user search overloads load members through
 * GetUsersForOrganisation(int, bool) and then filter in memory, and the membership replacement
 * methods delete before they insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using SYNEMEX.Data;
using System.Data.SqlClient;
using System.Data.Common;
using SYNEMEX.Web.User;

namespace SYNEMEX.Web
{
	#region OrganisationData
    /// <summary>Contains routines for working with Organisations.</summary>
    internal static class OrganisationData
    {
        /// <summary></summary>
        /// <param name="organisationId"></param>
        /// <returns>An Organisation</returns>
        internal static Organisation GetOrganisation(int organisationId)
        {
            // This default-constructed instance is what the caller gets back when no row matches
            // the id, so an unknown id does not produce null.
            Organisation organisation = new Organisation();

            // The command comes from the provider factory rather than from DB.CreateCommand, so
            // its text is assigned separately on the next statement.
            DbCommand command = DB.GetFactory().CreateCommand();
            command.CommandText =
            @"
SELECT 
	tbl_OrgGroups.id, 
	tbl_OrgGroups.name, 
	tbl_OrgGroups.description, 
	tbl_OrgGroups.parentId
FROM 
	tbl_OrgGroups 
WHERE
	tbl_OrgGroups.id = @Id ";

            command.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int) { Value = organisationId });

            // The reader is opened without CommandBehavior.CloseConnection, which is why the
            // connection is closed explicitly once the using block ends.
            using (IDataReader reader = DB.ExecuteReader(command, CommandBehavior.SingleResult))
            {
                // The filter is an equality on id. If more than one row came back, each pass would
                // replace organisation and the last row read would be the one returned.
                while (reader.Read())
                {
                    // IsDBNull checks ordinals 2 and 3, which line up with description and
                    // parentId in the SELECT list. Reordering the selected columns would make
                    // these null checks test the wrong fields.
                    organisation = new Organisation(
                        (int)reader["id"],
                        (string)reader["name"],
                        reader.IsDBNull(2) ? null : (string)reader["description"],
                        reader.IsDBNull(3) ? (int?)null : (int?)reader["parentId"]
                        );
                }
            }

            DB.CloseConnection(command.Connection);
            return organisation;
        }

        /// <summary></summary>
        /// <returns></returns>
        internal static List<Organisation> GetOrganisations()
        {
            // If the table has no rows, the result is an empty list and never null.
            List<Organisation> organisations = new List<Organisation>();

            // parentId is not selected, so these rows use the three-argument Organisation
            // constructor and carry no parent link.
            DbCommand command = DB.CreateCommand(@"
                                SELECT tbl_orgGroups.id, tbl_orgGroups.name, tbl_orgGroups.description
                                FROM tbl_orgGroups");

            // With CloseConnection, disposing the reader also closes its connection. The explicit
            // close after the block follows the pattern used by the other readers in this class.
            using (IDataReader reader = DB.ExecuteReader(command, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
            {
                while (reader.Read())
                {
                    organisations.Add(new Organisation(
                        (int)reader["id"],
                        (string)reader["name"],
                        reader.IsDBNull(2) ? null : (string)reader["description"]
                    ));
                }
                reader.Close();
            }
            DB.CloseConnection(command.Connection);
            return organisations;
        }

        /// <summary>Gets Organisations by a particular detail property description.</summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        internal static List<Organisation> GetOrganisationsByDetailProperty(string propertyName, Object propertyValue)
        {
            List<Organisation> organisations = new List<Organisation>();

            // propertyName is compared as given, but both the stored value and @PropertyValue go
            // through lower(). For example, a stored "Leeds" matches a search for "LEEDS". Because
            // the subquery is used with IN, each organisation is returned once even when several
            // of its detail rows match.
            DbCommand command = DB.CreateCommand(@"
                                SELECT tbl_orgGroups.id, tbl_orgGroups.name, tbl_orgGroups.description
                                FROM tbl_orgGroups
										WHERE id IN(
											SELECT tbl_orgGroups_detail.orgGroupId
											FROM tbl_orgGroups_detail
											WHERE propertyName = @PropertyName
											AND lower(propertyValueString) = lower(@PropertyValue))");

            command.Parameters.Add(new SqlParameter("@PropertyName", SqlDbType.NVarChar) { Value = propertyName });
            // propertyValue is typed as object but is always sent as an NVarChar parameter,
            // whatever its runtime type.
            command.Parameters.Add(new SqlParameter("@PropertyValue", SqlDbType.NVarChar) { Value = propertyValue });

            using (IDataReader reader = DB.ExecuteReader(command, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
            {
                while (reader.Read())
                {
                    organisations.Add(new Organisation(
                        (int)reader["id"],
                        (string)reader["name"],
                    reader.IsDBNull(2) ? null : (string)reader["description"]
                        ));
                }
                reader.Close();
            }

            DB.CloseConnection(command.Connection);
            return organisations;
        }

        /// <summary>
        /// Returns the depth of the passed organisation.
        /// </summary>
        /// <param name="organisationId"></param>
        /// <returns></returns>
        internal static int GetDepth(int organisationId)
        {
            // Takes the largest depth column that fnc_orgGroupAncestry returns for this id, using
            // 1 as its second argument, and passes it through DB.ExecuteScalarInt32 unchanged.
            DbCommand command = DB.CreateCommand(@"
                                            SELECT MAX(depth) AS maxDepth
                                            FROM fnc_orgGroupAncestry(@ID, 1) fnc_orgGroupAncestry");

            command.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int) { Value = organisationId });

            return DB.ExecuteScalarInt32(command);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="organisationId"></param>
        /// <param name="testOrganisationId"></param>
        /// <returns></returns>
        internal static bool IsInLineage(int organisationId, int testOrganisationId)
        {
            // Unions the ids from the hierarchy function and from the ancestry function, then
            // counts the ones equal to the test id. UNION removes duplicate ids first. Casting the
            // count to BIT turns any count above zero into 1, so one match above or below the
            // organisation is enough to return true.
            DbCommand command = DB.CreateCommand(
                        @"SELECT CAST 
                        (
	                        (
		                        SELECT COUNT(unionedOrganisations.unionedOrgId)
		                        FROM(
			                        SELECT orgGroupHierarchy.id unionedOrgId
			                        FROM fnc_orgGroupHierarchy(0, @OrganisationId) orgGroupHierarchy
			                    UNION
			                        SELECT orgGroupAncestry.id unionedOrgId
			                        FROM fnc_orgGroupAncestry(@OrganisationId, 0) orgGroupAncestry
			                        ) AS unionedOrganisations
		                        WHERE unionedOrganisations.unionedOrgId = @TestOrganisationId
	                        )  AS BIT
                        )
                        ");

            command.Parameters.Add(new SqlParameter("@OrganisationId", SqlDbType.Int) { Value = organisationId });
            command.Parameters.Add(new SqlParameter("@TestOrganisationId", SqlDbType.Int) { Value = testOrganisationId });

            return DB.ExecuteScalarBoolean(command);
        }

        /// <summary>
        /// Returns true if the name is unique.
        /// </summary>
        /// <param name="name">A test organisation name to check for name uniqueness</param>
        /// <returns>True if the name supplied is unique</returns>
        internal static bool IsNameUnique(string name)
        {
            // Stored names have spaces trimmed with LTRIM and RTRIM before the comparison, while
            // @TestName is used as passed. For example, a stored " Finance " checked against
            // "Finance" counts as 1, which becomes bit 1.
            DbCommand command = DB.CreateCommand(@"
                                                SELECT CAST 
                                                (
	                                                (
		                                                SELECT COUNT(tbl_orgGroups.id)
		                                                FROM tbl_orgGroups
		                                                WHERE RTRIM(LTRIM(tbl_orgGroups.name)) = @TestName
	                                                ) 
	                                                AS BIT
                                                )
                                                ");

            command.Parameters.Add(new SqlParameter("@TestName", SqlDbType.NVarChar) { Value = name });

            // The BIT is 1 when a matching name exists, so it is negated to mean "unique". Zero
            // matches gives false from the query and true from this method.
            return !DB.ExecuteScalarBoolean(command);
        }

        /// <summary>
		/// Returns the lineage of the functional area.
		/// </summary>
		/// <param name="organisationId">The organisation id to check.</param>
		/// <returns>An Organisation list containing the lineage of the organisation</returns>
		internal static List<Organisation> GetAncestry(int organisationId)
		{
            List<Organisation> organisations = new List<Organisation>();

            // Rows are sorted by organisation id, not by depth, so the list order follows the ids
            // that the ancestry function returns.
            DbCommand command = DB.CreateCommand(@"
SELECT  fnc_orgGroupAncestry.id, tbl_orgGroups.name, 
tbl_orgGroups.description, fnc_orgGroupAncestry.depth
FROM fnc_orgGroupAncestry(@ID, 1) fnc_orgGroupAncestry 
INNER JOIN tbl_orgGroups ON fnc_orgGroupAncestry.id = tbl_orgGroups.id
ORDER BY fnc_orgGroupAncestry.id");

            command.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int) { Value = organisationId });
            // The three-argument constructor takes no depth, so depths are collected in a parallel
            // list. Index i here pairs with index i in organisations until the reversal below.
            List<int> depth = new List<int>();

            using (IDataReader reader = DB.ExecuteReader(command, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
            {
                while (reader.Read())
                {
                    organisations.Add(new Organisation(
                        (int)reader["id"],
                        (string)reader["name"],
                        reader.IsDBNull(2) ? null : (string)reader["description"]
                        ));

                    depth.Add((int)reader["depth"]);
                }

                reader.Close();
            }

            DB.CloseConnection(command.Connection);

            // Reversing the list means the depths are assigned in the opposite order to how they
            // were read. For example, if rows are read as ids 2, 5 and 9 with depths 0, 1 and 2,
            // the reversed list is 2, 1, 0, so id 2 gets depth 2 and id 9 gets depth 0.
            depth.Reverse();

            organisations.ForEach(delegate(Organisation organisation)
            {
                // Looks up each organisation's position in the list and takes the depth at that
                // same position from the reversed list.
                organisation.Depth = depth[organisations.IndexOf(organisation)];
            });

            return organisations;
		}

        /// <summary>
        /// Works the same way as GetAncestry, including the reversed depth assignment. The only
        /// difference is that selectedDepth replaces the fixed 1 as the second argument to
        /// fnc_orgGroupAncestry.
        /// </summary>
        internal static List<Organisation> GetAncestryDepth(int organisationId, int selectedDepth)
        {
            List<Organisation> organisations = new List<Organisation>();

            DbCommand command = DB.CreateCommand(@"
SELECT  fnc_orgGroupAncestry.id, tbl_orgGroups.name, 
tbl_orgGroups.description, fnc_orgGroupAncestry.depth
FROM fnc_orgGroupAncestry(@ID, " + selectedDepth + @") fnc_orgGroupAncestry 
INNER JOIN tbl_orgGroups ON fnc_orgGroupAncestry.id = tbl_orgGroups.id
ORDER BY fnc_orgGroupAncestry.id");

            command.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int) { Value = organisationId });
            List<int> depth = new List<int>();

            using (IDataReader reader = DB.ExecuteReader(command, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
            {
                while (reader.Read())
                {
                    organisations.Add(new Organisation(
                        (int)reader["id"],
                        (string)reader["name"],
                        reader.IsDBNull(2) ? null : (string)reader["description"]
                        ));

                    depth.Add((int)reader["depth"]);
                }

                reader.Close();
            }

            DB.CloseConnection(command.Connection);

            // This is the same reversal as in GetAncestry: the last depth read is paired with the
            // first organisation in id order.
            depth.Reverse();

            organisations.ForEach(delegate(Organisation organisation)
            {
                organisation.Depth = depth[organisations.IndexOf(organisation)];
            });

            return organisations;
        }

        /// <summary>
        /// Return the hierarchy beginning at the functional area specified 
        /// </summary>
        /// <param name="organisationId">The id of the functional area the hierarchy will begin at</param>
        /// <returns>Organisation object with hierarchical children</returns>
        internal static Organisation GetHierarchy(int organisationId)
        {
            // The anchor row of the CTE is the requested organisation at generation 0. The
            // recursive part adds each child with its parent's generation plus 1. The final ORDER
            // BY generation, name puts parents ahead of their children and sorts siblings by name,
            // and that order is kept when children are collected.
            DbCommand command = DB.CreateCommand(@"
                    WITH OrgHierarchy (id, name, description, parentId, generation) AS
                    (
	                    SELECT
		                    id,
		                    name,
		                    description,
		                    parentId,
		                    0
	                    FROM
		                    tbl_orgGroups
	                    WHERE
		                    id = @ID
                    UNION ALL
	                    SELECT
		                    O.id,
		                    O.name,
		                    O.description,
		                    O.parentId,
		                    P.generation + 1
	                    FROM
		                    tbl_orgGroups O
	                    INNER JOIN
		                    OrgHierarchy P ON O.parentId = P.id
                    )
                    SELECT
	                    id,
	                    name,
	                    description,
	                    parentId,
	                    generation
                    FROM
	                    OrgHierarchy
                    ORDER BY
	                    generation, name
                    ");

            command.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int) { Value = organisationId });

            List<Organisation> allOrgs = new List<Organisation>();

            using (IDataReader reader = DB.ExecuteReader(command, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
            {
                while (reader.Read())
                {
                    allOrgs.Add(new Organisation(
                        (int)reader["id"],
                        (string)reader["name"],
                        reader.IsDBNull(2) ? null : (string)reader["description"],
                        reader.IsDBNull(3) ? (int?)null : (int?)reader["parentId"]));
                }

                reader.Close();
            }

            DB.CloseConnection(command.Connection);

            // No rows means the id is not in tbl_orgGroups, because the anchor row is the only way
            // anything is returned.
            if (allOrgs.Count == 0)
                throw new SYNEMEX.Data.DataException(string.Format(CultureInfo.InvariantCulture, "Organisation not found with Id of '{0}'", organisationId));

            // The unfiltered query always returns the subject organisation as its anchor row.
            Organisation subjectOrg = allOrgs.Find(delegate(Organisation organisation) { return organisation.Id == organisationId; });
            // Taking the subject out leaves only its descendants in allOrgs, and those are the
            // rows the fill step distributes.
            allOrgs.Remove(subjectOrg);

            // Depth is worked out from the position in the rebuilt tree, starting at 0 here. The
            // SQL generation column is selected but never read.
            subjectOrg.Depth = 0;

            // The same subject object is filled in place and returned, now holding its nested
            // Organisations lists.
            subjectOrg = FillOrganisationChildrenFromList(subjectOrg, allOrgs);

            return subjectOrg;
        }

        /// <summary>
        /// Return the hierarchy beginning at the functional area specified 
        /// </summary>
        /// <param name="organisationId">The id of the functional area the hierarchy will begin at</param>
        /// <param name="name">The name to filter from</param>
        /// <returns>Organisation object with hierarchical children</returns>
        internal static Organisation GetHierarchy(int organisationId, string name)
        {
            // The prefix filter is applied after the CTE has walked the whole subtree, so only
            // rows whose name starts with name come back. The text is used as a LIKE pattern, so %
            // and _ in it act as wildcards. A row whose parent was filtered out has nothing to
            // attach to in the fill step, so it stays out of the tree.
            DbCommand command = DB.CreateCommand(@"
                    WITH OrgHierarchy (id, name, description, parentId, generation) AS
                    (
	                    SELECT
		                    id,
		                    name,
		                    description,
		                    parentId,
		                    0
	                    FROM
		                    tbl_orgGroups
	                    WHERE
		                    id = @ID
                    UNION ALL
	                    SELECT
		                    O.id,
		                    O.name,
		                    O.description,
		                    O.parentId,
		                    P.generation + 1
	                    FROM
		                    tbl_orgGroups O
	                    INNER JOIN
		                    OrgHierarchy P ON O.parentId = P.id
                    )
                    SELECT
	                    id,
	                    name,
	                    description,
	                    parentId,
	                    generation
                    FROM
	                    OrgHierarchy
                    WHERE name LIKE @Name + '%'
                    ORDER BY
	                    generation, name
                    ");

            command.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int) { Value = organisationId });
            command.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar) { Value = name });

            List<Organisation> allOrgs = new List<Organisation>();

            using (IDataReader reader = DB.ExecuteReader(command, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
            {
                while (reader.Read())
                {
                    allOrgs.Add(new Organisation(
                        (int)reader["id"],
                        (string)reader["name"],
                            reader.IsDBNull(2) ? null : (string)reader["description"],
                            reader.IsDBNull(3) ? (int?)null : (int?)reader["parentId"]
                        ));
                }

                reader.Close();
            }

            DB.CloseConnection(command.Connection);

            // An empty result can come from the name filter as well as from a missing id, but the
            // same "not found" message is used in both cases.
            if (allOrgs.Count == 0)
                throw new SYNEMEX.Data.DataException(string.Format(CultureInfo.InvariantCulture, "Organisation not found with Id of '{0}'", organisationId));

            Organisation subjectOrg = allOrgs.Find(delegate(Organisation organisation) { return organisation.Id == organisationId; });
            // When the filter removed the subject row, the organisation is loaded separately with
            // GetOrganisation, which opens its own connection. The Remove that follows then finds
            // nothing to remove, because that object is not in allOrgs.
            if (subjectOrg == null)
                subjectOrg = GetOrganisation(organisationId);
            allOrgs.Remove(subjectOrg);

            subjectOrg.Depth = 0;

            subjectOrg = FillOrganisationChildrenFromList(subjectOrg, allOrgs);

            return subjectOrg;
        }
        /// <summary>
        /// Sorts a list of organisations into an organisation's organisation list recursively
        /// </summary>
        /// <param name="currentOrganisation">Organisation object to sort into</param>
        /// <param name="originalList">Organisation list</param>
        /// <returns>Organisation with hierarchical children</returns>
        private static Organisation FillOrganisationChildrenFromList(Organisation currentOrganisation, List<Organisation> originalList)
        {
            // An empty list ends the recursion at once. Otherwise it ends at a node that no
            // remaining row names as its parent.
            if(originalList.Count > 0)
            {
                int currentId = currentOrganisation.Id;

                // Children are collected and then removed from the shared list before recursing,
                // so each row is attached to exactly one parent and deeper calls search a shorter
                // list. Rows with a null ParentId never match.
                List<Organisation> underling = originalList.FindAll(delegate(Organisation organisation) { return organisation.ParentId == currentId && organisation.ParentId.HasValue; });
                originalList.RemoveAll(delegate(Organisation organisation) { return organisation.ParentId == currentId && organisation.ParentId.HasValue; });
                underling.ForEach(delegate(Organisation organisation)
                {
                    // Each level adds one to its parent's depth. For example, the subject is 0,
                    // its child is 1 and a grandchild is 2.
                    organisation.Depth = currentOrganisation.Depth + 1;
                    // The recursive call fills this child's own Organisations list in place, so
                    // its return value is not needed.
                    FillOrganisationChildrenFromList(organisation, originalList);
                });
                // Children are appended after their own subtrees are built, and they keep the
                // order they had in the list, which is generation then name in GetHierarchy.
                currentOrganisation.Organisations.AddRange(underling);
            }

            return currentOrganisation;
        }
        /// <summary>
        /// Get Organisation Name from id
        /// </summary>
        internal static string GetOrgName(int id)
        {
            // The method returns this empty string when no organisation has the id.
            string sName = ""; 

            string selectSQL = @"SELECT  [name]
     
  FROM [dbo].[tbl_orgGroups]
where id = @id";

            using (DbCommand command = DB.CreateCommand(selectSQL))
            {
                command.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int) { Value = id });

                using (IDataReader reader = DB.ExecuteReader(command, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
                {
                    if (reader.Read())
                       {
                        // The value is converted with ToString, so a DBNull name would come back
                        // as an empty string rather than throwing.
                        sName = (string)reader["name"].ToString();
                    }
                    reader.Close();
                }
            }

            return sName;
        }
		/// <summary>
		/// A null description is stored as DBNull. When parentId has no value, the parentId column
		/// is left out of the INSERT, so its value is left to the database.
		/// </summary>
		internal static Organisation Add(string name, string description, int? parentId)
		{
			DbCommand command = DB.GetFactory().CreateCommand();
			command.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar, 256) { Value = name });
			command.Parameters.Add(new SqlParameter("@Description", SqlDbType.NText) { Value = (object)description ?? DBNull.Value });

			if (!parentId.HasValue)
				command.CommandText = "INSERT INTO tbl_orgGroups (name, description) VALUES (@Name, @Description)";
			else
			{
				command.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int) { Value = parentId });

				command.CommandText = "INSERT INTO tbl_orgGroups (name, description, parentId) VALUES (@Name, @Description, @ParentId)";
			}

			// The integer returned by SqlDB.ExecuteSQLInsertCommand becomes the id of the returned
			// object. The other fields are copied from the arguments rather than read back from
			// the table.
			int newId = SqlDB.ExecuteSQLInsertCommand(command);

			return new Organisation(newId, name, description, parentId);
		}
		/// <summary>
		/// Works like Add, except that it also writes code into orgCode in both branches.
		/// </summary>
		internal static Organisation AddNCC(string name, string description, int? parentId, string code)
		{
			DbCommand command = DB.GetFactory().CreateCommand();
			command.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar, 256) { Value = name });
			command.Parameters.Add(new SqlParameter("@Description", SqlDbType.NText) { Value = (object)description ?? DBNull.Value });
			command.Parameters.Add(new SqlParameter("@Code", SqlDbType.NVarChar) { Value = code });

			if (!parentId.HasValue)
				command.CommandText = "INSERT INTO tbl_orgGroups (name, description, orgCode) VALUES (@Name, @Description, @Code)";
			else
			{
				command.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int) { Value = parentId });

				command.CommandText = "INSERT INTO tbl_orgGroups (name, description, parentId, orgCode) VALUES (@Name, @Description, @ParentId, @Code)";
			}

			int newId = SqlDB.ExecuteSQLInsertCommand(command);

			return new Organisation(newId, name, description, parentId);
		}

        /// <summary>
        /// When parentId is null, the UPDATE leaves the parentId column alone, so passing null
        /// keeps the existing parent rather than clearing it. The returned object still reports a
        /// null ParentId in that case.
        /// </summary>
        internal static Organisation Update(int id, string name, string description, int? parentId)
        {
            string updateCmd;

            DbCommand command = DB.GetFactory().CreateCommand();

            if (parentId.HasValue)
            {
                updateCmd =
                        @"
                            UPDATE tbl_orgGroups
                            SET  tbl_orgGroups.name = @Name, tbl_orgGroups.description = @Description, tbl_orgGroups.parentId = @ParentId
                            WHERE tbl_orgGroups.id = @Id";

                command.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int) { Value = parentId });
            }
            else
            {
                updateCmd =
@" 
                            UPDATE 	tbl_orgGroups
                            SET tbl_orgGroups.name = @Name, tbl_orgGroups.Description = @Description
                            WHERE tbl_orgGroups.id = @Id";
            }

            command.CommandText = updateCmd;
            command.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int) { Value = id });
            command.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar, 256) { Value = name });
            // Parameters are bound by name, so adding them after CommandText is set does not
            // matter. @ParentId exists only on the branch that uses it.
            command.Parameters.Add(new SqlParameter("@Description", SqlDbType.NText) { Value = (object)description ?? DBNull.Value });

            DB.ExecuteNonQuery(command);

            return new Organisation(id, name, description, parentId);
        }

		/// <summary>
		/// Updates name, description and orgCode but never parentId. The returned object is built
		/// with the three-argument constructor, so it carries no parent.
		/// </summary>
		internal static Organisation UpdateDepartment(int id, string name, string description, string code)
        {
			using (DbCommand command = DB.CreateCommand(
@" 
                            UPDATE 	tbl_orgGroups
                            SET tbl_orgGroups.name = @Name, tbl_orgGroups.Description = @Description, tbl_orgGroups.orgCode = @Code
                            WHERE tbl_orgGroups.id = @Id"))
			{
				command.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int) { Value = id });
				command.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar, 256) { Value = name });
				command.Parameters.Add(new SqlParameter("@Description", SqlDbType.NText) { Value = (object)description ?? DBNull.Value });
				command.Parameters.Add(new SqlParameter("@Code", SqlDbType.NVarChar) { Value = code });

				DB.ExecuteNonQuery(command);
			}

			return new Organisation(id, name, description);
		}

        /// <summary></summary>
        /// <param name="id"></param>
        internal static void Delete(int id)
        {
            // Memberships in tbl_userGroups are deleted before the organisation row in the same
            // batch, so that table's rows do not block the second DELETE.
            DbCommand command = DB.CreateCommand(@"
                                            DELETE FROM tbl_userGroups WHERE orgGroupId = @Id
                                            DELETE FROM tbl_orgGroups WHERE id = @Id
                                        ");
            command.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int) { Value = id });

            try
            {
                DB.ExecuteNonQuery(command);
            }
            catch (SqlException ex)
            {
                // SQL Server reports constraint conflicts as error 547. That case becomes a
                // ForeignKeyViolationException that wraps the original error, and every other
                // SqlException is rethrown with its stack trace intact.
                switch (ex.Number)
                {
                    case 547:
                        throw new ForeignKeyViolationException("Could not delete organisation", ex);
                    default:
                        throw;
                }
            }
        }

        /// <summary>
        /// Reads the stored string for one named property of one organisation and returns whatever
        /// DB.ExecuteScalar produces, with no conversion.
        /// </summary>
        internal static object GetDetailProperty(int organisationId, string propertyName)
        {
            DbCommand command = DB.CreateCommand(@"
                                                SELECT propertyValueString
                                                FROM tbl_orgGroups_detail
                                                WHERE propertyName = @PropertyName
                                                AND orgGroupId = @OrgGroupId");
            command.Parameters.Add(new SqlParameter("@PropertyName", SqlDbType.NVarChar, 256) { Value = propertyName });
            command.Parameters.Add(new SqlParameter("@OrgGroupId", SqlDbType.Int) { Value = organisationId });

            return DB.ExecuteScalar(command);
        }

        /// <summary>
        /// Gets the detail property of an organisation, traversing the hierarchy tree towards the root
        /// </summary>
        /// <param name="organisationId">The id of the organisation to begin from</param>
        /// <param name="propertyName">The string name of the property</param>
        /// <returns>When successful, an Object representing the value of the property. If not successful NULL</returns>
        internal static object GetAncestralDetailProperty(int organisationId, string propertyName)
        {
            // Joins the ancestry rows with their detail rows for this property name. TOP(1) with
            // ORDER BY id DESC picks the matching organisation with the highest id, which depends
            // on the id order and not on the depth in the tree.
            DbCommand command = DB.CreateCommand(@"
                SELECT TOP(1) propertyValueString
                FROM fnc_orgGroupAncestry(@OrgGroupId, 1) fnc_orgGroupAncestry
                INNER JOIN tbl_orgGroups_detail ON fnc_orgGroupAncestry.id = tbl_orgGroups_detail.orgGroupId
                WHERE tbl_orgGroups_detail.propertyName = @PropertyName
                ORDER BY fnc_orgGroupAncestry.id DESC
                ");
            command.Parameters.Add(new SqlParameter("@PropertyName", SqlDbType.NVarChar, 256) { Value = propertyName });
            command.Parameters.Add(new SqlParameter("@OrgGroupId", SqlDbType.Int) { Value = organisationId });

            return DB.ExecuteScalar(command);
        }

        /// <summary>
        /// Sets a property on an org, overwriting any values for the property that already exist.
        /// </summary>
        /// <param name="organisationId">Id of the organisation</param>
        /// <param name="propertyName">Name of the property on the organisation</param>
        /// <param name="propertyValue">The value of the property</param>
        internal static void SetDetailProperty(int organisationId, string propertyName, Object propertyValue)
        {
            DbCommand command = DB.GetFactory().CreateCommand();
            string proc;

            // A null value deletes the property. Any other value is upserted: an existing row is
            // updated, otherwise a new one is inserted, and both paths stamp lastUpdatedDate with
            // GetDate().
            if (propertyValue != null)
            {
                proc = 
                            @"
                            IF EXISTS
                            (
	                            SELECT
		                            orgGroupId
	                            FROM
		                            tbl_orgGroups_detail
	                            WHERE
		                            propertyName = @PropertyName
	                            AND
		                            orgGroupId = @OrgGroupId
                            )
	                            BEGIN
		                            UPDATE
			                            tbl_orgGroups_detail
		                            SET
			                            propertyValueString = @PropertyValue,
			                            lastUpdatedDate = GetDate()
		                            WHERE
			                            propertyName = @PropertyName
		                            AND
			                            orgGroupId = @OrgGroupId
	                            END
                            ELSE
	                            BEGIN
		                            INSERT INTO
			                            tbl_orgGroups_detail
			                            (orgGroupId, propertyName, propertyValueString, lastUpdatedDate)
		                            VALUES
			                            (@OrgGroupId, @PropertyName, @PropertyValue, GetDate())
	                            END
                            ";
                // The value is sent as NVarChar with a declared size of 3000.
                command.Parameters.Add(new SqlParameter("@PropertyValue", SqlDbType.NVarChar, 3000) { Value = propertyValue });
            }
            else
            {
                proc =
                    @"
                DELETE FROM tbl_orgGroups_detail
                WHERE propertyName = @PropertyName
                AND orgGroupId = @OrgGroupId";
            }


            command.CommandText = proc;
            // @OrgGroupId and @PropertyName are added after either branch, because both the upsert
            // and the delete use them.
            command.Parameters.Add(new SqlParameter("@OrgGroupId", SqlDbType.Int) { Value = organisationId });
            command.Parameters.Add(new SqlParameter("@PropertyName", SqlDbType.NVarChar, 256) { Value = propertyName });

            DB.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Gets a list of organisations the user is in
        /// </summary>
        /// <param name="userId">userId to return org list for</param>
        /// <returns>List of organisations</returns>
        internal static List<Organisation> GetOrganisationsForUser(Guid userId)
        {
            List<Organisation> organisations = new List<Organisation>();

            using (DbCommand command = DB.CreateCommand(@"
                SELECT tbl_orgGroups.id, tbl_orgGroups.name, tbl_orgGroups.description,tbl_orgGroups.parentId
                FROM tbl_orgGroups
                INNER JOIN tbl_OrgGroupsUsers ON tbl_OrgGroupsUsers.orgGroupId = tbl_orgGroups.id
                WHERE tbl_OrgGroupsUsers.userId = @UserId"))
            {
                command.Parameters.Add(new SqlParameter("@UserId", SqlDbType.UniqueIdentifier) { Value = userId });

                // This reader is opened without SingleResult, unlike most readers in this class.
                // The connection is closed after the reader's using block.
                using (IDataReader reader = DB.ExecuteReader(command, CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        organisations.Add(new Organisation(
                            (int)reader["id"],
                            (string)reader["name"],
                            reader.IsDBNull(2) ? null : (string)reader["description"],
                            reader.IsDBNull(3) ? (int?)null : (int?)reader["parentId"]
                            ));
                    }
                }
                DB.CloseConnection(command.Connection);
            }
            return organisations;
        }

        /// <summary>
        /// Gets an organisation user list.
        /// </summary>
        /// <param name="organisationId">The id of the organisation</param>
        /// <param name="deep">True, if you want child organisations and False if you don't</param>
        /// <returns>A GenericProfile object list representing the member's of the organisation.</returns>
        internal static List<GenericProfile> GetUsersForOrganisation(int organisationId, bool deep)
        {
            // organisationId 0 works differently. Without deep, the query has no WHERE clause and
            // returns every user with a membership. With deep, it joins fnc_orgGroupHierarchy(1,
            // 0).
            string sql;
            
            // Special case to get all users
            if (organisationId == 0)
            {
                sql = @" SELECT DISTINCT tbl_OrgGroupsUsers.userId
                        FROM tbl_OrgGroupsUsers ";

                string innerJoin = deep ? @" INNER JOIN fnc_orgGroupHierarchy(1, @OrgGroupId) fnc_orgGroupHierarchy 
                                ON fnc_orgGroupHierarchy.ID = tbl_OrgGroupsUsers.orgGroupId" : "";
               
              sql += innerJoin;
            }
            // Regular case for specified organisation
            else
            {
                sql = @" SELECT DISTINCT tbl_OrgGroupsUsers.userId
                        FROM tbl_OrgGroupsUsers ";

                // Without deep, only direct members of the organisation are returned. With deep,
                // memberships are matched against every id that fnc_orgGroupHierarchy(1,
                // @OrgGroupId) returns.
                string innerJoin = deep ? @" INNER JOIN fnc_orgGroupHierarchy(1, @OrgGroupId) fnc_orgGroupHierarchy 
                                ON fnc_orgGroupHierarchy.ID = tbl_OrgGroupsUsers.orgGroupId" : " WHERE tbl_OrgGroupsUsers.orgGroupId = @OrgGroupId";
 
                sql += innerJoin;
            }
            var command = new SqlCommand() { CommandText = sql };
            command.Parameters.Add(new SqlParameter("@OrgGroupId", SqlDbType.Int) { Value = organisationId });

            List<GenericProfile> genericProfiles = new List<GenericProfile>();

            using (IDataReader reader = DB.ExecuteReader(command, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
            {
                while (reader.Read())
                {
                    // DISTINCT means a user in several matching organisations is loaded as one
                    // GenericProfile.
                    genericProfiles.Add(new GenericProfile((Guid)reader["userId"]));
                }
                reader.Close();
            }
            DB.CloseConnection(command.Connection);

            // Sorts by LastName, ignoring case, using the current culture. A null entry compares
            // as equal to anything.
            genericProfiles.Sort(delegate(GenericProfile p1, GenericProfile p2)
            {
                if (p1 == null || p2 == null) return 0;
                return string.Compare(p1.LastName, p2.LastName, StringComparison.CurrentCultureIgnoreCase);
            });

            return genericProfiles;
        }

        /// <summary>
        /// Gets an organisation user list.
        /// </summary>
        /// <param name="organisationId">The id of the organisation</param>
        /// <param name="deep">True, if you want child organisations and False if you don't</param>
        /// <returns>A GenericProfile object list representing the member's of the organisation.</returns>
        internal static List<GenericProfile> GetUsersForOrganisation(int organisationId, bool deep, string rolename)
        {
            // The joins to aspnet_UsersInRoles and aspnet_Roles repeat a user once per role, and
            // DISTINCT collapses those repeats back to one user id.
            string sql = @"SELECT DISTINCT tbl_OrgGroupsUsers.userId
                        FROM tbl_OrgGroupsUsers INNER JOIN
                      dbo.aspnet_UsersInRoles ON dbo.tbl_OrgGroupsUsers.userId = dbo.aspnet_UsersInRoles.UserId INNER JOIN
                      dbo.aspnet_Roles ON dbo.aspnet_UsersInRoles.RoleId = dbo.aspnet_Roles.RoleId ";

            string innerJoin = deep ? @" INNER JOIN fnc_orgGroupHierarchy(1, @OrgGroupId) fnc_orgGroupHierarchy 
                                ON fnc_orgGroupHierarchy.ID = tbl_OrgGroupsUsers.orgGroupId " :
                                                       " WHERE (tbl_OrgGroupsUsers.orgGroupId = @OrgGroupId) ";

           
            sql += innerJoin;

            // The string "0" means no role filter. Any other value, including null, adds the role
            // condition.
            if (rolename != "0")
            {
                // This text follows either the WHERE clause or the ON clause of the hierarchy
                // join. In the deep case it extends the inner join's condition, which filters the
                // rows just as a WHERE would.
                sql = sql + " AND (Rolename = @RoleName)";
            }
            var command = new SqlCommand() { CommandText = sql };
            command.Parameters.Add(new SqlParameter("@OrgGroupId", SqlDbType.Int) { Value = organisationId });
            if (rolename != "0")
            {
                // A null rolename reaches this branch, because null is not "0", and it is sent as
                // an empty string.
                command.Parameters.Add(new SqlParameter("@RoleName", SqlDbType.NVarChar, 256) { Value = (object)rolename ?? string.Empty });
            }

            List<GenericProfile> genericProfiles = new List<GenericProfile>();

            using (IDataReader reader = DB.ExecuteReader(command, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
            {
                while (reader.Read())
                {
                    genericProfiles.Add(new GenericProfile((Guid)reader["userId"]));
                }
                reader.Close();
            }
            DB.CloseConnection(command.Connection);

            genericProfiles.Sort(delegate(GenericProfile p1, GenericProfile p2)
            {
                if (p1 == null || p2 == null) return 0;
                return string.Compare(p1.LastName, p2.LastName, StringComparison.CurrentCultureIgnoreCase);
            });

            return genericProfiles;
        }

        internal static List<GenericProfile> GetUsersForOrganisation(int organisationId, string fullName, bool deep)
        {
            // Delegates with exact set to true, so only a full-name match, ignoring case, is
            // returned.
            return GetUsersForOrganisation(organisationId, fullName, deep, true);
        }

        internal static List<GenericProfile> GetUsersForOrganisation(int organisationId, string searchString, bool deep, bool exact)
        {
            // Null and empty search strings are both rejected before any query is run.
            if (string.IsNullOrEmpty(searchString)) throw new ArgumentNullException("searchString", "Must specify a non-empty search string");

            List<GenericProfile> users = GetUsersForOrganisation(organisationId, deep);
            string lowerSearch = searchString.ToLowerInvariant();
            // An exact match on the lower-cased full name always counts. When exact is false, a
            // substring also counts. For example, "ann" finds "Anna Smith" only with exact false.
            return users.FindAll(delegate(GenericProfile p) { return p.FullName.ToLowerInvariant() == lowerSearch || (!exact && p.FullName.ToLowerInvariant().Contains(lowerSearch)); });
        }

        internal static List<GenericProfile> GetUsersForOrganisationBySurname(int organisationId, string searchString, bool deep, bool exact)
        {
            if (string.IsNullOrEmpty(searchString)) throw new ArgumentNullException("searchString", "Must specify a non-empty search string");

            List<GenericProfile> users = GetUsersForOrganisation(organisationId, deep);
            string lowerSearch = searchString.ToLowerInvariant();
            // Uses the same matching rule as the full-name search, but applies it to LastName.
            return users.FindAll(delegate(GenericProfile p) { return p.LastName.ToLowerInvariant() == lowerSearch || (!exact && p.LastName.ToLowerInvariant().Contains(lowerSearch)); });
        }

        internal static List<GenericProfile> GetUsersForOrganisation(int organisationId, string searchString, bool deep, bool exact, string rolename)
        {
            if (string.IsNullOrEmpty(searchString)) throw new ArgumentNullException("searchString", "Must specify a non-empty search string");

            // All members are loaded first. The role filter then runs per user through IsInRole,
            // with "0" meaning no role filter, and the name match is applied last.
            List<GenericProfile> users = GetUsersForOrganisation(organisationId, deep);
            List<GenericProfile> userlist = new List<GenericProfile>();

            foreach (var item in users)
            {
                
                if(rolename != "0")
                {
                    if(item.IsInRole(rolename))
                    {
                        userlist.Add(item);

                    }
                }
                else
                {
                    userlist.Add(item);

                }
            }

            string lowerSearch = searchString.ToLowerInvariant();
            return userlist.FindAll(delegate(GenericProfile p) { return p.FullName.ToLowerInvariant() == lowerSearch || (!exact && p.FullName.ToLowerInvariant().Contains(lowerSearch)); });
        }

        /// <summary></summary>
        /// <param name="userId"></param>
        /// <param name="organisationId"></param>
        /// <returns></returns>
        internal static int AddUserToOrganisation(Guid userId, int organisationId)
        {
            // IF NOT EXISTS turns a repeated call for an existing membership into a no-op instead
            // of adding a duplicate row.
            DbCommand command = DB.CreateCommand(@"
                IF NOT EXISTS(SELECT 1 FROM tbl_OrgGroupsUsers WHERE orgGroupId = @OrganisationId AND userId = @UserId)
                BEGIN
	                INSERT INTO tbl_OrgGroupsUsers (orgGroupId, userId) VALUES (@OrganisationId, @UserId)
                END
                ");

            command.Parameters.Add(new SqlParameter("@OrganisationId", SqlDbType.Int) { Value = organisationId });
            command.Parameters.Add(new SqlParameter("@UserId", SqlDbType.UniqueIdentifier) { Value = userId });

            int returnVal = DB.ExecuteNonQuery(command);
            DB.CloseConnection(command.Connection);
            // Returns the count that DB.ExecuteNonQuery reported for the batch.
            return returnVal;
        }

        /// <summary></summary>
        /// <param name="userId"></param>
        /// <param name="organisationIds"></param>
        /// <returns></returns>
        internal static int AddUserToOrganisations(Guid userId, List<int> organisationIds)
        {
            // Every existing membership for this user is deleted first, so the list passed in
            // replaces the user's organisations rather than adding to them.
            DbCommand command = DB.CreateCommand(@"
                                    DELETE FROM tbl_OrgGroupsUsers WHERE userId = @UserId
                                    ");

            command.Parameters.Add(new SqlParameter("@UserId", SqlDbType.UniqueIdentifier) { Value = userId });

			DB.ExecuteNonQuery(command);

			// Ensure users primary custodianship is added.
			GenericProfile profile = new GenericProfile(userId);
			// The user's primary organisation is added to the caller's list when it is greater
			// than zero and not already there. This changes the List object that was passed in.
			int primaryOrgId = profile.PrimaryOrganisationId;

            if (primaryOrgId > 0 && !organisationIds.Contains(primaryOrgId))
                organisationIds.Add(primaryOrgId);

            StringBuilder sql = new StringBuilder();
            // Builds one INSERT per organisation id in a single batch. The command and its @UserId
            // parameter are reused from the DELETE.
            organisationIds.ForEach(id => sql.AppendFormat("INSERT INTO tbl_OrgGroupsUsers (orgGroupId, userId) VALUES ({0}, @userId)", id));

            command.CommandText = sql.ToString();
            int returnVal = DB.ExecuteNonQuery(command);

            DB.CloseConnection(command.Connection);
            return returnVal;
        }

        /// <summary></summary>
        /// <param name="userIds"></param>
        /// <param name="organisationId"></param>
        /// <returns></returns>
        internal static int AddUsersToOrganisation(List<Guid> userIds, int organisationId)
        {
            // Every existing membership of this organisation is deleted first, so userIds becomes
            // the complete member list.
            DbCommand command = DB.CreateCommand("DELETE FROM tbl_OrgGroupsUsers WHERE orgGroupId = @orgGroupId");

            command.Parameters.Add(new SqlParameter("@OrgGroupId", SqlDbType.Int) { Value = organisationId });

            DB.ExecuteNonQuery(command);

            // An empty list leaves the organisation with no members and returns 0 without running
            // an insert.
            if (userIds.Count > 0)
            {
                StringBuilder sql = new StringBuilder();
                // Builds one INSERT per user in a single batch, reusing the @OrgGroupId parameter
                // from the DELETE.
                userIds.ForEach(userId => sql.AppendFormat("INSERT INTO tbl_OrgGroupsUsers (orgGroupId, userId) VALUES (@orgGroupId, '{0}')", userId));

                command.CommandText = sql.ToString();
                int returnVal = DB.ExecuteNonQuery(command);

                DB.CloseConnection(command.Connection);
                return returnVal;
            }
            else return 0;
        }

        /// <summary></summary>
        /// <param name="userId"></param>
        /// <param name="organisationId"></param>
        /// <returns></returns>
        internal static int RemoveUserFromOrganisation(Guid userId, int organisationId)
        {
            // Deletes the single membership row for this user and organisation, and returns the
            // count that DB.ExecuteNonQuery reports.
            SqlCommand command = new SqlCommand("DELETE FROM tbl_OrgGroupsUsers WHERE orgGroupId = @orgGroupId AND userId = @userId");

            command.Parameters.Add(new SqlParameter("@orgGroupId", SqlDbType.Int) { Value = organisationId });
            command.Parameters.Add(new SqlParameter("@userId", SqlDbType.UniqueIdentifier) { Value = userId });

            int outVar = DB.ExecuteNonQuery(command);

            DB.CloseConnection(command.Connection);

            return outVar;
        }
		internal static string GetDepartmentCode(int organisationId)
		{
			SqlCommand command = new SqlCommand("SELECT orgCode FROM tbl_orgGroups WHERE (id = @orgGroupId)");

			command.Parameters.Add(new SqlParameter("@orgGroupId", SqlDbType.NVarChar) { Value = organisationId });

			// The method returns this empty string when no row is found. If several rows were
			// read, each pass overwrites code and the last one wins.
			string code = "";

			using (IDataReader reader = DB.ExecuteReader(command, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
			{
				while (reader.Read())
				{
					// A DBNull orgCode becomes an empty string through ToString.
					code = ((IDataRecord)reader)["orgCode"].ToString();
				}
			}

			DB.CloseConnection(command.Connection);

			return code;
		}

		/// <summary>
		/// Makes two passes. The first finds the ids of users who hold the role. The second reads
		/// each user's FirstName, LastName and Email profile rows and turns each complete set into
		/// a Support entry.
		/// </summary>
		internal static List<Support> GetSupport(int orgId, string role, int? parentId)
		{
			// object to return
			List<Support> relevantSupport = new List<Support>();

			// this will come with a set of results
			IList<Guid> overviewGuids = new List<Guid>();

			// first pass, we grab the end results.
			// i.e role = manager WITH parent organisation 
			DbCommand command01 = DB.CreateCommand(
				"SELECT" +
					"\naspnet_UsersInRoles.UserId As ID" +
				"\nFROM" +
					"\n         aspnet_UsersInRoles INNER JOIN" +
					"\n                       aspnet_Roles ON aspnet_UsersInRoles.RoleId = aspnet_Roles.RoleId INNER JOIN" +
					"\n                       tbl_OrgGroupsUsers INNER JOIN" +
					"\n                       aspnet_Membership ON tbl_OrgGroupsUsers.userId = aspnet_Membership.UserId ON " +
					"\n                       aspnet_UsersInRoles.UserId = aspnet_Membership.UserId INNER JOIN" +
					"\n                       tbl_orgGroups ON tbl_OrgGroupsUsers.orgGroupId = tbl_orgGroups.id" +
				"\nWHERE" +
					"\n     (tbl_orgGroups.parentId = @ID) AND (aspnet_Roles.RoleName = @Role) OR" +
					"\n                       (aspnet_Roles.RoleName = @Role) AND (tbl_orgGroups.id = @parentID)");

			// passed org ID
			command01.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int) { Value = orgId });

			// passed parent org ID, or the org ID when there is no parent
			DbParameterCollection colParams01 = command01.Parameters;
			SqlParameter param01;
			// When parentId is null, orgId is used here instead. In that case the second branch of
			// the WHERE matches role holders who belong to orgId itself.
			colParams01.Add(param01 = new SqlParameter("@parentID", SqlDbType.Int) { Value = parentId ?? orgId });

			// passed role, i.e finance administrator
			command01.Parameters.Add(new SqlParameter("@Role", SqlDbType.VarChar) { Value = role });

			// getting profile guids with proper roles ready for a second pass
			using (IDataReader reader = DB.ExecuteReader(command01, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
			{
				// In the WHERE clause, AND binds before OR, so a user qualifies either by
				// belonging to a child of @ID or by belonging to @parentID, and must hold @Role in
				// both cases. There is no DISTINCT, so the same id can be listed more than once.
				while (reader.Read())
				{
					Guid Id = (Guid)((IDataRecord)reader)["ID"];
					overviewGuids.Add(Id);
				}
				reader.Close();
			}
			DB.CloseConnection(command01.Connection);

			// look through the results
			foreach (Guid item in overviewGuids)
			{
				// The three OR groups each select one non-null profile property for this user.
				// Joining aspnet_UsersInRoles repeats each property row once for every role the
				// user holds.
				DbCommand command = DB.CreateCommand(
					"\nSELECT" +
					"\n	aspnet_Profile.PropertyValueString," +
					"\n	aspnet_Profile.PropertyName," +
					"\n	u.UserId" +
					"\nFROM" +
					"\n	aspnet_Users AS u" +
					"\nINNER JOIN" +
					"\n	aspnet_UsersInRoles AS ur ON u.UserId = ur.UserId" +
					"\nINNER JOIN" +
					"\n	aspnet_Profile ON u.UserId = aspnet_Profile.UserId" +
					"\nWHERE" +
					"\n	(aspnet_Profile.PropertyName = N'FirstName')" +
					"\nAND" +
					"\n	(u.UserId = @ID)" +
					"\nAND " +
					"\n	(aspnet_Profile.PropertyValueString IS NOT NULL)" +
					"\nOR" +
					"\n	(aspnet_Profile.PropertyName = N'LastName')" +
					"\nAND" +
					"\n	(u.UserId = @ID)" +
					"\nAND" +
					"\n	(aspnet_Profile.PropertyValueString IS NOT NULL)" +
					"\nOR" +
					"\n	(aspnet_Profile.PropertyName = N'Email')" +
					"\nAND" +
					"\n	(u.UserId = @ID)" +
					"\nAND" +
					"\n	(aspnet_Profile.PropertyValueString IS NOT NULL)");
				// pass in the profile guid
				command.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier) { Value = item });

				// The reader is opened without CloseConnection, so this command's connection is
				// closed after the loop.
				using (IDataReader reader = DB.ExecuteReader(command))
				{
					// acts as a flag
					string Email = null;
					string First = null;
					string Last = null;

					// Rows can arrive in any order, so values are collected until all three are
					// set. For example, reading Email, LastName and then FirstName produces one
					// Support after the third row, and the fields are then reset so any later rows
					// start a new set.
					while (reader.Read())
					{
						// modifiers to track what record (property) we are looking at/with
						// and helps sort out the Support objects
						string propValue = (string)((IDataRecord)reader)["PropertyValueString"];
						string propName = (string)((IDataRecord)reader)["PropertyName"];

						// we want email, lastname and firstname, so only do something if the record is one of these properties that we want...
						if (propName == "Email")
						{
							Email = propValue;
						}
						if (propName == "FirstName")
						{
							First = propValue;
						}
						if (propName == "LastName")
						{
							Last = propValue;
						}
						//if there is a value in all (in the case of "manager", thats three) create a new instance of a Support profile obejct
						if (Email != null && First != null && Last != null)
						{
							relevantSupport.Add(new Support(Email, First, Last));
							// don't forget to initialise variables to null again
							Email = null;
							First = null;
							Last = null;
						}
						// next record...
					}
					reader.Close();
				}
				// next guid...
				DB.CloseConnection(command.Connection);
			}
			// press on
			return relevantSupport;
		}
	}
	#endregion
}
