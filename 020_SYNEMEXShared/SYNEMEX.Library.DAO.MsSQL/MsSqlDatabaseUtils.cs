using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace SYNEMEX.Library.DAO.MsSQL
{
    public abstract class MsSqlDatabaseUtils : AbstractDatabaseUtils
    {
        private static readonly Regex ValuesClause = new Regex(@"\)\s*VALUES", RegexOptions.IgnoreCase);

        /// <summary>
        /// Runs an INSERT ... (columns) VALUES (...) whose table makes the id itself and returns the
        /// id of the new row.
        /// </summary>
        public static Guid ExecuteSqlInsertCommand(string alias, SqlCommand command)
        {
            command.CommandText = ValuesClause.Replace(command.CommandText, ") OUTPUT INSERTED.id VALUES", 1);
            return (Guid)ExecuteScalar(alias, command);
        }
    }
}
