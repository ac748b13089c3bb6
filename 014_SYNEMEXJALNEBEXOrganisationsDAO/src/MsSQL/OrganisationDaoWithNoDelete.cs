/*
 * Soft-deletes organisations: Delete stamps the row's terminated column with the current time
 * instead of removing it. Every read (GetById, GetByIds, GetAll) adds a "terminated IS NULL"
 * condition, so stamped rows disappear from all results. Child and tree lookups work on in-memory
 * organisation lists. They collect the Ids and re-query them through FilterDeleted and GetByIds,
 * which drops the terminated ones. GetFromDataRow maps each row these queries return.
 */
using System;
using System.Collections.Generic;
using System.Data; 
using System.Data.SqlClient;
using System.Linq;
using SYNEMEX.Library.DAO.MsSQL;
using SYNEMEX.JALNEBEX.Organisations.Domain; 

namespace SYNEMEX.JALNEBEX.Organisations.DAO.MsSQL
{ 
    public class OrganisationDaoWithNoDelete : OrganisationDao
    {

        /// <summary>
        /// Email and terminated are null-checked by ordinal 4 and 5, while the other columns are
        /// read by name. The selected column list must therefore put email and terminated at those
        /// positions. A null email becomes an empty string, and a null terminated stays null.
        /// </summary>
        public override Organisation GetFromDataRow(IDataRecord reader)
        {
            Organisation org = new Organisation();

            org.Id = new Guid(reader["id"].ToString());
            org.Name = Convert.ToString(reader["name"]);
            org.Description = Convert.ToString(reader["Description"]);
            org.LogoPath = Convert.ToString(reader["logoPath"]);
            org.Email = reader.IsDBNull(4) ? "" : (string)reader["email"]; 
            org.Terminated = reader.IsDBNull(5) ? null : (DateTime?)reader["terminated"]; 
            org.Enabled = (bool)reader["enabled"]; 

            return org;
        }

        public override List<Organisation> Children(List<Organisation> children) { return FilterDeleted(children); }

        public override List<Organisation> GetByParentId(Guid id) { return FilterDeleted(GetById(id).Children); }

        public override List<Organisation> GetByTreeId(Guid id)
        {
            // GetById yields only a parent that is not terminated, and its descendants are then
            // re-queried to drop terminated ones.
            var parent = this.GetById(id);
            var resultList = new List<Organisation>();
            // Terminated descendants are filtered here, as in Children and GetByParentId.
            resultList.AddRange(FilterDeleted(parent.GetAllDescendantsOfTopLevelParent<Organisation>().ToList()));
            return resultList;
        }
        /// <summary>
        /// Each child that has an Id is deleted recursively before the parent is stamped, so
        /// descendants are terminated first. Children without an Id are skipped. The method returns
        /// false on every path.
        /// </summary>
        public override bool Delete(Guid id, bool deleteChildren)
        {
            if (deleteChildren)
            {
                var parent = this.GetById(id);
                foreach (var cp in parent.Children)
                    if (cp.Id != null) Delete(cp.Id.Value, true);
            }
            this.Delete(id);
            return false;
        }


        public override void Delete(Guid id)
        {
            // The existence check runs before the update and throws for an id it cannot find.
            var inDb = Organisation.GetById(id);
            if (inDb == null) throw new OrganisationException("Cannot update non-persistent organisation");

            // The row is kept and only terminated is set, using the database server's clock
            // through GETDATE().
            SqlCommand command = new SqlCommand(
                String.Format(@"
            UPDATE {0}
            SET 
                terminated = GETDATE()
            WHERE id = @Id;
            ", DbTableName));
            command.Parameters.Add("@Id", SqlDbType.UniqueIdentifier).Value = id;


            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        /// <summary>
        /// Returns null when no row matches or when the matching row is terminated. Only the first
        /// row read is mapped.
        /// </summary>
        public override Organisation GetById(Guid id)
        {
            Organisation org = null;
            SqlCommand command = new SqlCommand(
                String.Format(@"
			SELECT {0}
			FROM [{3}].[{1}]
			WHERE {2} = @Id
			AND [{3}].[{1}].[terminated] IS NULL
			",
				DbFields, DbTableName, IdField, DbSchema));

            command.Parameters.Add("@Id", SqlDbType.UniqueIdentifier).Value = id;

            using (IDataReader reader = AbstractDatabaseUtils.ExecuteReader(
                    DbAlias,
                    command,
                    CommandBehavior.CloseConnection))
            {
                if (reader.Read())
                    org = GetFromDataRow(reader);
            }


            return org;
        }

        public override List<Organisation> GetByIds(List<Guid> ids)
        {
            List<Organisation> _list = new List<Organisation>();
            // A null or empty list returns an empty result without a query, which also avoids
            // producing an empty IN () clause.
            if (ids == null || ids.Count == 0)
                return _list;

            // Ids are written into the SQL text as quoted Guid strings. For example, two ids g1
            // and g2 produce IN ('g1' ,'g2' ).
            var command = new SqlCommand(
                String.Format(@"
			SELECT {0},email,terminated
			FROM [{3}].[{1}]
			WHERE {2} in ({4})
			AND [{3}].[{1}].[terminated] IS NULL
			{5}",
                    DbFields, DbTableName, IdField, DbSchema,
                    string.Join(",", ids.Select(x => "'" + x.ToString() + "' ")),
                    DbDefaultOrderByClause));


            using (IDataReader reader = AbstractDatabaseUtils.ExecuteReader(
                DbAlias,
                command,
                CommandBehavior.CloseConnection))
            {
                // Rows arrive in DbDefaultOrderByClause order, not in the order of ids, and
                // terminated or unknown ids are simply absent.
                while (reader.Read())
                    _list.Add(this.GetFromDataRow(reader)); 
            }

            return _list;
        }

        public override System.Collections.Generic.List<Organisation> GetAll()
        {
            var _list = new List<Organisation>();

            SqlCommand command = new SqlCommand(
                String.Format(@"
			SELECT {0}
			FROM [{3}].[{1}]
			WHERE [{3}].[{1}].[terminated] IS NULL
			{2}
			",
            DbFields, DbTableName, DbDefaultOrderByClause, DbSchema));

            
            using (IDataReader reader = AbstractDatabaseUtils.ExecuteReader(
                DbAlias,
                command,
                CommandBehavior.CloseConnection))
            {
                while (reader.Read())
                    _list.Add(this.GetFromDataRow(reader));  
            }

            return _list;
        }

        /// <summary>
        /// Organisations with a null Id are left out. The result reflects the current database
        /// state rather than the input objects.
        /// </summary>
        protected List<Organisation> FilterDeleted(List<Organisation> toCheck)
        {
            List<Guid> ids = new List<Guid>();
            toCheck.ForEach(o =>
            {
                if (o.Id != null) ids.Add(o.Id.Value);
            });
            return GetByIds(ids);
        }
    }
}
