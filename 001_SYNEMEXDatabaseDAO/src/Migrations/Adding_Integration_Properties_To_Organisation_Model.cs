/*
 * Entity Framework migration that adds two non-nullable columns to the ef_Organisation table:
 * Source, an int, and SourceIdentifier, a long. Rolling back removes both columns.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Adding_Integration_Properties_To_Organisation_Model : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Organisation", "Source", c => c.Int(nullable: false));
            AddColumn("dbo.ef_Organisation", "SourceIdentifier", c => c.Long(nullable: false));
        }
        
        public override void Down()
        {
            // Drops the two columns Up added, in the reverse order they were added.
            DropColumn("dbo.ef_Organisation", "SourceIdentifier");
            DropColumn("dbo.ef_Organisation", "Source");
        }
    }
}
