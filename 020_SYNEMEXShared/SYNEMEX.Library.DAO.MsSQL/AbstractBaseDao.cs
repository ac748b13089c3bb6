/*
 * Base for hand-written SQL readers of one table: a derived class sets the table, column list and
 * connection name, and maps each row in GetFromDataRow. Every query is built from those settings
 * by string formatting, with ids passed as parameters, and runs through Read, which opens a reader
 * per call and closes it, with its connection, once the rows are mapped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace SYNEMEX.Library.DAO.MsSQL
{
    /// <summary>
    /// Reads and deletes rows of one table: [DbSchema].[DbTableName], columns DbFields, key
    /// IdField, on the connection named DbAlias.
    /// </summary>
    public abstract class AbstractBaseDao<T> where T : class
    {
        /// <summary>
        /// Derived classes may overwrite these defaults; DbFields, DbTableName and DbAlias have
        /// none and must be set before any query runs.
        /// </summary>
        protected AbstractBaseDao()
        {
            DbSchema = "dbo";
            IdField = "id";
        }

        protected string DbFields { get; set; }
        protected string DbTableName { get; set; }
        protected string DbDefaultOrderBy { get; set; }
        protected string DbAlias { get; set; }
        protected string DbSchema { get; set; }
        protected string IdField { get; set; }

        protected string DbDefaultOrderByClause
        {
            // For example DbDefaultOrderBy "name" gives "ORDER BY name"; when unset the clause is
            // an empty string, so no ordering is added.
            get { return string.IsNullOrEmpty(DbDefaultOrderBy) ? string.Empty : "ORDER BY " + DbDefaultOrderBy; }
        }

        public abstract T GetFromDataRow(IDataRecord reader);

        /// <summary>
        /// Null when there is no such row.
        /// </summary>
        public virtual T GetById(Guid id)
        {
            var command = new SqlCommand(string.Format("SELECT {0} FROM [{1}].[{2}] WHERE {3} = @Id", DbFields, DbSchema, DbTableName, IdField));
            command.Parameters.Add("@Id", SqlDbType.UniqueIdentifier).Value = id;
            // T is a class, so when no row matches this gives null.
            return Read(command).FirstOrDefault();
        }

        public virtual List<T> GetByIds(List<Guid> ids)
        {
            // An empty or null list returns an empty list without touching the database.
            if (ids == null || ids.Count == 0)
            {
                return new List<T>();
            }
            var command = new SqlCommand();
            var names = new List<string>();
            for (var i = 0; i < ids.Count; i++)
            {
                // One parameter per id: three ids give @Id0,@Id1,@Id2 inside IN (...). Duplicate
                // ids still return each row once, unknown ids return nothing, and SQL Server
                // accepts at most 2100 parameters in one command.
                names.Add("@Id" + i);
                command.Parameters.Add("@Id" + i, SqlDbType.UniqueIdentifier).Value = ids[i];
            }
            command.CommandText = string.Format("SELECT {0} FROM [{1}].[{2}] WHERE {3} IN ({4}) {5}", DbFields, DbSchema, DbTableName, IdField, string.Join(",", names), DbDefaultOrderByClause);
            return Read(command);
        }

        public virtual List<T> GetAll()
        {
            return Read(new SqlCommand(string.Format("SELECT {0} FROM [{1}].[{2}] {3}", DbFields, DbSchema, DbTableName, DbDefaultOrderByClause)));
        }

        public virtual void Delete(Guid id)
        {
            var command = new SqlCommand(string.Format("DELETE FROM [{0}].[{1}] WHERE {2} = @Id", DbSchema, DbTableName, IdField));
            command.Parameters.Add("@Id", SqlDbType.UniqueIdentifier).Value = id;
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, command);
        }

        public virtual void DeleteAll()
        {
            AbstractDatabaseUtils.ExecuteNonQuery(DbAlias, new SqlCommand(string.Format("DELETE FROM [{0}].[{1}]", DbSchema, DbTableName)));
        }

        protected List<T> Read(SqlCommand command)
        {
            var list = new List<T>();
            using (var reader = AbstractDatabaseUtils.ExecuteReader(DbAlias, command))
            {
                while (reader.Read())
                {
                    list.Add(GetFromDataRow(reader));
                }
            }
            return list;
        }
    }
}
