/*
 * Registers itself as a global Entity Framework interceptor for its lifetime, so tests can run
 * contexts with no database at all. Connection events make the connection look open and report a
 * fixed server version. Command events record each statement with its parameters and return a
 * configured result. The whole lifetime sits inside a transaction scope that is disposed without
 * being completed. Every handler first asks Mine, which reads the public Context field, so a
 * caller may change Context, RowsAffected or Rows after construction and before the work they
 * should answer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure.Interception;
using System.Linq;
using SYNEMEX.Database.DAO;

namespace Backend.Net48.Tests.Database
{
    /// <summary>
    /// While in use, no SQL connection is opened: opening is suppressed, the server reports
    /// SQL Server 2008 (so Entity Framework builds its model without a server), work runs in an
    /// ambient transaction that is never committed, and every command is recorded and answered
    /// (RowsAffected rows affected, Rows read) instead of being run. Work of contexts other than
    /// Context is left alone; the tests that use it share one collection, so one runs at a time.
    /// </summary>
    internal sealed class NoServer : IDbConnectionInterceptor, IDbCommandInterceptor, IDisposable
    {
        /// <summary>
        /// The text of each intercepted command, in execution order; Commands[i] pairs with
        /// Parameters[i] because Record adds to both lists together.
        /// </summary>
        public readonly List<string> Commands = new List<string>();

        /// <summary>The parameters of each recorded command, by name.</summary>
        public readonly List<Dictionary<string, object>> Parameters = new List<Dictionary<string, object>>();

        /// <summary>What each non-query command reports as rows affected.</summary>
        public int RowsAffected = 1;

        /// <summary>The rows each query reads.</summary>
        public DataTable Rows = new DataTable();

        /// <summary>The type of context whose work is answered.</summary>
        public Type Context = typeof(SYNEMEXContext);

        // Under an ambient transaction Entity Framework enlists instead of starting its own.
        private readonly System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeAsyncFlowOption.Enabled);

        public NoServer()
        {
            // DbInterception is process-wide, so until Dispose every context in the process passes
            // through this instance; the field initializer has already opened the transaction
            // scope by this point.
            DbInterception.Add(this);
        }

        public void Dispose()
        {
            // Dispose is the only place where either registration ends: a NoServer left undisposed
            // stays attached to later contexts and keeps its ambient transaction open. The scope
            // is disposed without Complete, so it ends as a rollback.
            DbInterception.Remove(this);
            scope.Dispose();
        }

        private bool Mine(DbInterceptionContext context)
        {
            // Work reported with no context at all is answered, and so is work where any
            // participating context is Context or derives from it, so a subclass declared in a
            // test still counts.
            return !context.DbContexts.Any() || context.DbContexts.Any(Context.IsInstanceOfType);
        }

        private void Record(DbCommand command)
        {
            Commands.Add(command.CommandText);
            // A fresh dictionary is made for each command; if a parameter name repeats within one
            // command, the last value wins.
            var parameters = new Dictionary<string, object>();
            foreach (DbParameter parameter in command.Parameters)
            {
                parameters[parameter.ParameterName] = parameter.Value;
            }
            Parameters.Add(parameters);
        }

        /// <summary>
        /// Opening is suppressed rather than failed, so no server is contacted; Closing is
        /// suppressed to match, because the connection was never really opened.
        /// </summary>
        public void Opening(DbConnection connection, DbConnectionInterceptionContext interceptionContext) { if (Mine(interceptionContext)) { interceptionContext.SuppressExecution(); } }
        public void Opened(DbConnection connection, DbConnectionInterceptionContext interceptionContext) { }
        public void Closing(DbConnection connection, DbConnectionInterceptionContext interceptionContext) { if (Mine(interceptionContext)) { interceptionContext.SuppressExecution(); } }
        public void Closed(DbConnection connection, DbConnectionInterceptionContext interceptionContext) { }
        /// <summary>
        /// Answering here keeps Entity Framework from needing an open connection to learn the
        /// server version.
        /// </summary>
        public void ServerVersionGetting(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext) { if (Mine(interceptionContext)) { interceptionContext.Result = "10.00.1600"; } }
        public void ServerVersionGot(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext) { }
        /// <summary>
        /// Reporting Open makes Entity Framework treat the suppressed open as a success and go on
        /// to issue its commands.
        /// </summary>
        public void StateGetting(DbConnection connection, DbConnectionInterceptionContext<ConnectionState> interceptionContext) { if (Mine(interceptionContext)) { interceptionContext.Result = ConnectionState.Open; } }
        public void StateGot(DbConnection connection, DbConnectionInterceptionContext<ConnectionState> interceptionContext) { }
        public void BeginningTransaction(DbConnection connection, BeginTransactionInterceptionContext interceptionContext) { }
        public void BeganTransaction(DbConnection connection, BeginTransactionInterceptionContext interceptionContext) { }
        /// <summary>
        /// Enlisting is suppressed because there is no real connection to join the ambient
        /// transaction.
        /// </summary>
        public void EnlistingTransaction(DbConnection connection, EnlistTransactionInterceptionContext interceptionContext) { if (Mine(interceptionContext)) { interceptionContext.SuppressExecution(); } }
        public void EnlistedTransaction(DbConnection connection, EnlistTransactionInterceptionContext interceptionContext) { }
        public void ConnectionStringGetting(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext) { }
        public void ConnectionStringGot(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext) { }
        public void ConnectionStringSetting(DbConnection connection, DbConnectionPropertyInterceptionContext<string> interceptionContext) { }
        public void ConnectionStringSet(DbConnection connection, DbConnectionPropertyInterceptionContext<string> interceptionContext) { }
        public void ConnectionTimeoutGetting(DbConnection connection, DbConnectionInterceptionContext<int> interceptionContext) { }
        public void ConnectionTimeoutGot(DbConnection connection, DbConnectionInterceptionContext<int> interceptionContext) { }
        public void DatabaseGetting(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext) { }
        public void DatabaseGot(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext) { }
        public void DataSourceGetting(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext) { }
        public void DataSourceGot(DbConnection connection, DbConnectionInterceptionContext<string> interceptionContext) { }
        public void Disposing(DbConnection connection, DbConnectionInterceptionContext interceptionContext) { }
        public void Disposed(DbConnection connection, DbConnectionInterceptionContext interceptionContext) { }

        /// <summary>
        /// With RowsAffected at 0, an update or delete appears to touch no row, which Entity
        /// Framework reports as a concurrency failure.
        /// </summary>
        public void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext) { if (Mine(interceptionContext)) { Record(command); interceptionContext.Result = RowsAffected; } }
        public void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> interceptionContext) { }
        /// <summary>
        /// Each query gets a new reader over the same Rows table; the default table has no columns
        /// or rows, so a query reads nothing, and a server-generated key never comes back.
        /// </summary>
        public void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext) { if (Mine(interceptionContext)) { Record(command); interceptionContext.Result = Rows.CreateDataReader(); } }
        public void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext) { }
        /// <summary>
        /// Every scalar command returns null, whatever it asks for.
        /// </summary>
        public void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext) { if (Mine(interceptionContext)) { Record(command); interceptionContext.Result = null; } }
        public void ScalarExecuted(DbCommand command, DbCommandInterceptionContext<object> interceptionContext) { }

    }
}
