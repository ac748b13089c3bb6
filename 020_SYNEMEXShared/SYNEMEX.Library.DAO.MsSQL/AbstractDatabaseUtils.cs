/*
 * Opens SQL Server connections by configuration name and runs commands on them. Readers keep their
 * connection open until the reader is closed; the non-query and scalar calls close it before
 * returning.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace SYNEMEX.Library.DAO.MsSQL
{
    /// <summary>
    /// Runs commands against the database whose connection string has the given name (alias) in
    /// the configuration file.
    /// </summary>
    public abstract class AbstractDatabaseUtils
    {
        public static DbConnection CreateOpenConnection(string alias)
        {
            var settings = ConfigurationManager.ConnectionStrings[alias];
            if (settings == null)
            {
                throw new ConfigurationErrorsException("There is no connection string named " + alias + ".");
            }
            var connection = new SqlConnection(settings.ConnectionString);
            // The connection comes back open, and the caller owns it and must dispose it.
            connection.Open();
            return connection;
        }

        /// <summary>
        /// The reader closes the connection when it is closed.
        /// </summary>
        public static IDataReader ExecuteReader(string alias, DbCommand command)
        {
            return ExecuteReader(alias, command, CommandBehavior.CloseConnection);
        }

        public static IDataReader ExecuteReader(string alias, DbCommand command, CommandBehavior behavior)
        {
            command.Connection = CreateOpenConnection(alias);
            try
            {
                // CloseConnection is always added, whatever behavior the caller passes, so closing
                // the reader closes the connection.
                return command.ExecuteReader(behavior | CommandBehavior.CloseConnection);
            }
            catch
            {
                // No reader exists to own the connection when this fails, so it is disposed here
                // before the error is rethrown.
                command.Connection.Dispose();
                throw;
            }
        }

        public static int ExecuteNonQuery(string alias, DbCommand command)
        {
            using (var connection = CreateOpenConnection(alias))
            {
                command.Connection = connection;
                // Returns the number of rows affected; the connection is disposed when the block
                // ends.
                return command.ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(string alias, DbCommand command)
        {
            using (var connection = CreateOpenConnection(alias))
            {
                command.Connection = connection;
                // Returns the first column of the first row, or null when there are no rows.
                return command.ExecuteScalar();
            }
        }
    }
}
