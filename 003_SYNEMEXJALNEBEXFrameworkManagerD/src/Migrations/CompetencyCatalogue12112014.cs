/*
 * Entity Framework migration that creates the CompetencyCatalogues table on Up and drops it again
 * on Down.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CompetencyCatalogue12112014 : DbMigration
    {
        public override void Up()
        {
            // Id is a Guid marked as identity, so the database supplies it; Name holds up to 100
            // non-Unicode characters, and CriteriaId gets no foreign key here.
            CreateTable(
                "dbo.CompetencyCatalogues",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        CriteriaId = c.Guid(nullable: false),
                        Name = c.String(nullable: false, maxLength: 100, unicode: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.CompetencyCatalogues");
        }
    }
}
