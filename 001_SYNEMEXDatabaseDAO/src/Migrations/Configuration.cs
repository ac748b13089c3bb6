/*
 * Configures Entity Framework migrations for SYNEMEXContext so that schema changes come only from
 * explicit migration classes, and Seed hands initial data to the shared seeding routine.
 */
using SYNEMEX.Database.DAO.Components.aspnet_Tables;
using System.Data.Entity.Migrations;


namespace SYNEMEX.Database.DAO.Migrations
{
    public sealed class Configuration : DbMigrationsConfiguration<SYNEMEX.Database.DAO.SYNEMEXContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
            AutomaticMigrationDataLossAllowed = true;
        }

        protected override void Seed(SYNEMEXContext context)
        {
            Components.aspnet_Tables.Seed.SeedData(context);
        }
    }
}
