/*
 * Migration settings for MobileServicesContext: automatic migrations are off, so the schema
 * changes only through explicit migrations such as IntIds, and seeding adds nothing.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    public sealed class Configuration : DbMigrationsConfiguration<SYNEMEX.JALNEBEX.MobileServices.Dao.MobileServicesContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(SYNEMEX.JALNEBEX.MobileServices.Dao.MobileServicesContext context)
        {
        }
    }
}
