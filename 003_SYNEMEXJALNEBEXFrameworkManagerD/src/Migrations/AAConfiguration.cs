/*
 * Configures Entity Framework Code First migrations for FrameworkManagerContext, permitting
 * automatic schema updates but not ones that lose data.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;

    public sealed class AAConfiguration : DbMigrationsConfiguration<FrameworkManagerContext>
    {

        public AAConfiguration()
        {
            AutomaticMigrationsEnabled = true;
            AutomaticMigrationDataLossAllowed = false;
            // Migration history rows are matched by this key, so changing it detaches existing
            // history.
            ContextKey = "SYNEMEX.JALNEBEX.FrameworkManager.Dao.FrameworkManagerContext";
        }

        /// <summary>
        /// Runs after migrating; adds no data.
        /// </summary>
        protected override void Seed(FrameworkManagerContext context)
        {
        }
    }
}
