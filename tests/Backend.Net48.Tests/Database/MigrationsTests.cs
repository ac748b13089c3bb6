using System.Data.Entity.Migrations;
using System.Linq;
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
    }
}
