namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class mu_Mandatory : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_mu_Mandatory",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        LevelId = c.Guid(nullable: false),
                        ResourceId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_mu_Level", t => t.LevelId, cascadeDelete: false)
                .Index(t => t.LevelId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_mu_Mandatory", "LevelId", "dbo.ef_mu_Level");
            DropIndex("dbo.ef_mu_Mandatory", new[] { "LevelId" });
            DropTable("dbo.ef_mu_Mandatory");
        }
    }
}
