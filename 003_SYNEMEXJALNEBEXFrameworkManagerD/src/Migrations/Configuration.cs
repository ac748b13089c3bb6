/*
 * Sets up Entity Framework migrations for SYNEMEXContext so schema changes apply only through
 * explicit migration classes and nothing is seeded.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
	using SYNEMEX.Database.DAO;
    using System.Data.Entity.Migrations;

	public sealed class Configuration : DbMigrationsConfiguration<SYNEMEXContext>
	{
		public Configuration()
		{
			AutomaticMigrationsEnabled = false;
			AutomaticMigrationDataLossAllowed = false;
			// The migrations history is looked up under this key, not under the SYNEMEXContext
			// type name.
			this.ContextKey = "SYNEMEX.JALNEBEX.FrameworkManager.Dao.FrameworkManagerContext";
		}

		protected override void Seed(SYNEMEXContext context)
		{
		}
	}
}
