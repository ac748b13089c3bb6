/*
 * Configures Entity Framework code-first migrations for the event manager context.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<SYNEMEX.JALNEBEX.EventManager.Dao.EventManagerContext>
    {
        public Configuration()
        {
            // With this off, pending model changes must be captured in an explicit migration
            // class.
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(SYNEMEX.JALNEBEX.EventManager.Dao.EventManagerContext context)
        {
        }
    }
}
