namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class muEvidence : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_mu_Evidence",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AssessmentId = c.Guid(nullable: false),
                        RefrenceId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.Id, t.AssessmentId })
                .ForeignKey("dbo.ef_mu_Assessment", t => t.AssessmentId, cascadeDelete: false)
                .ForeignKey("dbo.ef_Resource", t => t.Id, cascadeDelete: false)
                .Index(t => t.Id)
                .Index(t => t.AssessmentId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_mu_Evidence", "Id", "dbo.ef_Resource");
            DropForeignKey("dbo.ef_mu_Evidence", "AssessmentId", "dbo.ef_mu_Assessment");
            DropIndex("dbo.ef_mu_Evidence", new[] { "AssessmentId" });
            DropIndex("dbo.ef_mu_Evidence", new[] { "Id" });
            DropTable("dbo.ef_mu_Evidence");
        }
    }
}
