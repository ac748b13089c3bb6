using System;
using System.Data.Common;

namespace SYNEMEX.Data
{
    /// <summary>
    /// SQL Server specifics on top of DB.
    /// </summary>
    public static class SqlDB
    {
        /// <summary>
        /// Runs an INSERT into a table with an identity column and returns the identity value the
        /// insert generated.
        /// </summary>
        public static int ExecuteSQLInsertCommand(DbCommand command)
        {
            command.CommandText = command.CommandText.TrimEnd().TrimEnd(';') + ";\r\nSELECT CAST(SCOPE_IDENTITY() AS int);";
            object id = DB.ExecuteScalar(command);
            if (id == null || id == DBNull.Value)
            {
                throw new DataException("The insert generated no identity value");
            }
            return Convert.ToInt32(id);
        }
    }
}
