/*
 * Creates and removes the group assessment table, which holds an organisation, a year and audit
 * columns; Down undoes Up in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AssessmentGroup : DbMigration
    {
        public override void Up()
        {
            // The key pairs Id with OrganisationId, and identity: true lets the database generate
            // the Guid on insert.
            CreateTable(
                "dbo.ef_GroupAssessment",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        Year = c.Int(nullable: false),
                        CreatedOn = c.DateTime(),
                        CreatedBy = c.Guid(nullable: false),
                        LastUpdateOn = c.DateTime(),
                        LastUpdateBy = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.Id, t.OrganisationId })
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
        }
        
        public override void Down()
        {
            // The foreign key goes before its index and table, so nothing still depends on them
            // when they are dropped.
            DropForeignKey("dbo.ef_GroupAssessment", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_GroupAssessment", new[] { "OrganisationId" });
            DropTable("dbo.ef_GroupAssessment");
        }
    }
}
