/*
 * Configures Entity Framework migrations for the competency assessment context, so that schema
 * changes come only from explicit migration classes and no seed data is added.
 */
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    internal sealed class Configuration : DbMigrationsConfiguration<CompetencyAssessmentContext>
    {
        public Configuration()
        {
            // With this off, a model change that has no matching migration class is not applied
            // automatically.
            AutomaticMigrationsEnabled = false;
        }

        /// <summary>
        /// Runs after migrations are applied; its empty body inserts or updates no rows.
        /// </summary>
        protected override void Seed(CompetencyAssessmentContext context)
        {
        }
    }
}
