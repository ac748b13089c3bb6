/*
 * Up creates the Thresholds table, which holds a MinValue and MaxValue range for each
 * CompetencyId. AddingForeignKeyRelationships later adds the index and foreign key to
 * Competencies.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Threshold11062014 : DbMigration
    {
        public override void Up()
        {
            // identity: true on the Guid key makes the database generate each Id.
            CreateTable(
                "dbo.Thresholds",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        CompetencyId = c.Guid(nullable: false),
                        MinValue = c.Int(nullable: false),
                        MaxValue = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Dropping the table also discards every stored threshold.
            DropTable("dbo.Thresholds");
        }
    }
}
