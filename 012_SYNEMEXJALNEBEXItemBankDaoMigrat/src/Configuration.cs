/*
 * Sets up migrations for ItemBankContext and, after they run, gives each item type whose
 * OverlayMappingId is null a new empty overlay mapping, all saved in one SaveChanges call.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using SYNEMEX.JALNEBEX.ItemBank.Domain;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Linq;

    public sealed class Configuration : DbMigrationsConfiguration<SYNEMEX.JALNEBEX.ItemBank.Dao.ItemBankContext>
    {
        public Configuration()
        {
            // Schema changes come only from the explicit migration classes.
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(SYNEMEX.JALNEBEX.ItemBank.Dao.ItemBankContext context)
        {
            var unlinkedTypes = context.ItemTypes.Where(x => x.OverlayMappingId == null).ToArray();

            foreach (var itemType in unlinkedTypes)
            {
                itemType.OverlayMapping = new ItemTypeOverlayMapping();
            }

            context.SaveChanges();
        }
    }
}
