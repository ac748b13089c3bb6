/*
 * Creates a link table tying events to areas, with a foreign key and an index on the area column,
 * and Down undoes these steps in reverse.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class areaeventsiro : DbMigration
    {
        public override void Up()
        {
            // The key is the pair Id plus AreaId; deleting an area cascades to its rows here,
            // while EventId carries no foreign key.
            CreateTable(
                "dbo.ef_mu_AreaEvent",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AreaId = c.Guid(nullable: false),
                        EventId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.Id, t.AreaId })
                .ForeignKey("dbo.ef_mu_Area", t => t.AreaId, cascadeDelete: true)
                .Index(t => t.AreaId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_mu_AreaEvent", "AreaId", "dbo.ef_mu_Area");
            DropIndex("dbo.ef_mu_AreaEvent", new[] { "AreaId" });
            DropTable("dbo.ef_mu_AreaEvent");
        }
    }
}
