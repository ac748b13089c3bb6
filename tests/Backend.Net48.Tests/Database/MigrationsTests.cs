using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Reflection;
using SYNEMEX.Database.DAO.Migrations;
using Xunit;

namespace Backend.Net48.Tests.Database
{
    [Collection("SYNEMEXContext")]
    public class MigrationsTests
    {
        /// <summary>
        /// The migrations configuration of SYNEMEXContext finds this product's migrations (its own
        /// AddDatawarehouseTables among them).
        /// </summary>
        [Fact]
        public void ConfigurationFindsTheProductsMigrations()
        {
            var configuration = new Configuration();
            using (new NoServer())
            {
                var migrations = new DbMigrator(configuration).GetLocalMigrations().ToList();

                Assert.Contains("201412162128127_AddDatawarehouseTables", migrations);
            }
        }

        /// <summary>
        /// SQL Server refuses to alter a column while an index covers it, so rolling back
        /// MoveSyncHistoryToConnections drops the index on ConnectionId before altering the column.
        /// </summary>
        [Fact]
        public void MoveSyncHistoryToConnectionsDownDropsTheIndexBeforeAlteringConnectionId()
        {
            var migration = new MoveSyncHistoryToConnections();
            migration.Down();
            var sql = new SqlServerMigrationSqlGenerator().Generate(Operations(migration), "2008").Select(s => s.Sql).ToList();

            Assert.True(sql.FindIndex(s => s.Contains("DROP INDEX [IX_ConnectionId]")) < sql.FindIndex(s => s.Contains("ALTER COLUMN [ConnectionId]")));
        }

        /// <summary>
        /// Applied in order, AddEmailSubject adds no column that AddEmailTables already created, as
        /// adding an existing column aborts the migration.
        /// </summary>
        [Fact]
        public void AddEmailSubjectAddsNoColumnAddEmailTablesCreated()
        {
            var tables = new AddEmailTables();
            tables.Up();
            var subject = new AddEmailSubject();
            subject.Up();
            var created = Operations(tables).OfType<CreateTableOperation>().SelectMany(t => t.Columns.Select(c => t.Name + "." + c.Name));
            var added = Operations(subject).OfType<AddColumnOperation>().Select(a => a.Table + "." + a.Column.Name);

            Assert.Empty(added.Intersect(created));
        }

        private static IEnumerable<MigrationOperation> Operations(DbMigration migration)
        {
            return (IEnumerable<MigrationOperation>)typeof(DbMigration).GetProperty("Operations", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(migration);
        }
    }
}
