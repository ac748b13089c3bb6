/*
 * Wraps ADO.NET provider factories and the configuration's connection strings. A connection string
 * name picks both the provider and the connection text. Every Execute overload reaches Connect,
 * whose result records who owns the connection. So ExecuteNonQuery and ExecuteScalar close only
 * what they opened, and ExecuteReader hands the close to the reader. The typed scalar helpers map
 * no row or NULL to a default value.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace SYNEMEX.Data
{
    /// <summary>
    /// Database access through the connection strings of the application's configuration. Commands
    /// given without a connection get one opened on the named connection string (by default
    /// "defaultDatabase"); a command that already holds an open connection keeps it, so callers can
    /// run several commands on one connection.
    /// </summary>
    public static class DB
    {
        public const string DefaultConnectionStringName = "defaultDatabase";

        public static ConnectionStringSettings GetConnectionStringSettings(string connectionStringName)
        {
            // A null name falls back to the default. DataException here resolves to
            // SYNEMEX.Data.DataException, because types of the enclosing namespace win over the
            // System.Data import.
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[connectionStringName ?? DefaultConnectionStringName];
            if (settings == null)
            {
                throw new DataException(string.Format("The connection string '{0}' is not configured", connectionStringName ?? DefaultConnectionStringName));
            }
            return settings;
        }

        public static string GetConnectionString()
        {
            return GetConnectionString(DefaultConnectionStringName);
        }

        public static string GetConnectionString(string connectionStringName)
        {
            return GetConnectionStringSettings(connectionStringName).ConnectionString;
        }

        public static DbProviderFactory GetFactory()
        {
            return GetFactory(DefaultConnectionStringName);
        }

        public static DbProviderFactory GetFactory(string connectionStringName)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[connectionStringName ?? DefaultConnectionStringName];
            // Unlike GetConnectionStringSettings, this does not throw for an unknown name. A
            // missing entry or an empty providerName falls back to System.Data.SqlClient, so the
            // failure shows up only when the connection string is read.
            string providerName = settings == null || string.IsNullOrEmpty(settings.ProviderName) ? "System.Data.SqlClient" : settings.ProviderName;
            return DbProviderFactories.GetFactory(providerName);
        }

        public static DbCommand CreateCommand(string commandText)
        {
            // Built from the default provider with no connection yet; Connect attaches one when
            // the command is executed.
            DbCommand command = GetFactory().CreateCommand();
            command.CommandText = commandText;
            return command;
        }

        public static DbConnection CreateOpenConnection()
        {
            return CreateOpenConnection(DefaultConnectionStringName);
        }

        public static DbConnection CreateOpenConnection(string connectionStringName)
        {
            DbConnection connection = GetFactory(connectionStringName).CreateConnection();
            connection.ConnectionString = GetConnectionString(connectionStringName);
            // Returned open, so the caller owns it and must close it, for example through
            // CloseConnection.
            connection.Open();
            return connection;
        }

        public static void CloseConnection(DbConnection connection)
        {
            // Tolerates null and already closed connections, so it can run unconditionally in
            // finally blocks.
            if (connection != null && connection.State != ConnectionState.Closed)
            {
                connection.Close();
            }
        }

        // Gives the command an open connection; true when it was opened here and is the caller's to close.
        private static bool Connect(string connectionStringName, DbCommand command)
        {
            // A connection the caller already opened is used as it is and reported as not opened
            // here, so it stays open after the command runs.
            if (command.Connection != null && command.Connection.State == ConnectionState.Open)
            {
                return false;
            }
            // A closed connection that still has a connection string is reopened and counted as
            // opened here, so the execute method closes it again afterwards.
            if (command.Connection != null && command.Connection.State == ConnectionState.Closed && !string.IsNullOrEmpty(command.Connection.ConnectionString))
            {
                command.Connection.Open();
                return true;
            }
            // Every other case gets a fresh connection from the named string, replacing the
            // command's previous one. That covers no connection, an empty connection string, or a
            // state such as Broken.
            command.Connection = CreateOpenConnection(connectionStringName);
            return true;
        }

        public static IDataReader ExecuteReader(DbCommand command)
        {
            return ExecuteReader(DefaultConnectionStringName, command, CommandBehavior.Default);
        }

        public static IDataReader ExecuteReader(DbCommand command, CommandBehavior behavior)
        {
            return ExecuteReader(DefaultConnectionStringName, command, behavior);
        }

        public static IDataReader ExecuteReader(string connectionStringName, DbCommand command)
        {
            return ExecuteReader(connectionStringName, command, CommandBehavior.Default);
        }

        public static IDataReader ExecuteReader(string connectionStringName, DbCommand command, CommandBehavior behavior)
        {
            // A connection opened here closes with the reader.
            if (Connect(connectionStringName, command))
            {
                // The caller must close or dispose the reader, or this connection stays open.
                behavior |= CommandBehavior.CloseConnection;
            }
            return command.ExecuteReader(behavior);
        }

        public static int ExecuteNonQuery(DbCommand command)
        {
            return ExecuteNonQuery(DefaultConnectionStringName, command);
        }

        public static int ExecuteNonQuery(string connectionStringName, DbCommand command)
        {
            bool opened = Connect(connectionStringName, command);
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                // Closing in finally means a failing command does not leave open a connection
                // opened here, while a caller's own connection stays open.
                if (opened) CloseConnection(command.Connection);
            }
        }

        public static object ExecuteScalar(DbCommand command)
        {
            return ExecuteScalar(DefaultConnectionStringName, command);
        }

        public static object ExecuteScalar(string connectionStringName, DbCommand command)
        {
            bool opened = Connect(connectionStringName, command);
            try
            {
                return command.ExecuteScalar();
            }
            finally
            {
                if (opened) CloseConnection(command.Connection);
            }
        }

        /// <summary>False when the query gives no row or NULL.</summary>
        public static bool ExecuteScalarBoolean(DbCommand command)
        {
            // Like the other typed helpers, this runs on the default connection string only.
            object value = ExecuteScalar(command);
            // Convert.ToBoolean makes any non-zero number true, for example 1 or 5; a string must
            // read "True" or "False".
            return value != null && value != DBNull.Value && Convert.ToBoolean(value);
        }

        /// <summary>Zero when the query gives no row or NULL.</summary>
        public static int ExecuteScalarInt32(DbCommand command)
        {
            object value = ExecuteScalar(command);
            // A tie rounds to the even integer, so 2.5 gives 2 and 2.6 gives 3; a value outside
            // Int32 throws OverflowException.
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>Null when the query gives no row or NULL.</summary>
        public static string ExecuteScalarString(DbCommand command)
        {
            object value = ExecuteScalar(command);
            return value == null || value == DBNull.Value ? null : Convert.ToString(value);
        }
    }
}
