/*
 * Defines a schema migration that adds two action-plan tables. Up creates them, and Down removes
 * them in reverse order, dropping foreign keys and indexes before the tables. The migration runner
 * calls Up when applying the migration and Down when rolling it back.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ActionPlanCompetency : DbMigration
    {
        public override void Up()
        {
            // The key is composite (Id, UserId), so the same Id may appear once per user. Each row
            // must reference an existing competency and user, and both of those columns are
            // indexed.
            CreateTable(
                "dbo.ef_ActionPlanUser",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        CompetencyId = c.Guid(nullable: false),
                        Name = c.String(nullable: false, maxLength: 150),
                        UserId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(),
                        CreatedBy = c.Guid(),
                        ModifiedDate = c.DateTime(),
                        ModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.UserId })
                .ForeignKey("dbo.Competencies", t => t.CompetencyId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.UserId)
                .Index(t => t.CompetencyId);
            
            // This table stands alone: it has no foreign key, ef_ActionPlanUser does not reference
            // it, and Value is a nullable Guid with no constraint.
            CreateTable(
                "dbo.ef_ActionPlan",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Value = c.Guid(),
                        Name = c.String(nullable: false, maxLength: 150),
                        CreatedDate = c.DateTime(),
                        CreatedBy = c.Guid(),
                        ModifiedDate = c.DateTime(),
                        ModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Constraints and indexes are removed before the tables, mirroring Up in reverse.
            DropForeignKey("dbo.ef_ActionPlanUser", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_ActionPlanUser", "CompetencyId", "dbo.Competencies");
            DropIndex("dbo.ef_ActionPlanUser", new[] { "CompetencyId" });
            DropIndex("dbo.ef_ActionPlanUser", new[] { "UserId" });
            DropTable("dbo.ef_ActionPlan");
            DropTable("dbo.ef_ActionPlanUser");
        }
    }
}
