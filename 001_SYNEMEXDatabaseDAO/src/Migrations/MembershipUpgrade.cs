/*
 * Entity Framework migration that adds four ef_mu_ tables: levels, assessments that tie a user to
 * a level with an integer result, and per-assessment results and notes. Up creates the tables with
 * their keys, foreign keys and indexes. Down undoes this in reverse dependency order: foreign keys
 * first, then indexes, then tables.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MembershipUpgrade : DbMigration
    {
        /// <summary>
        /// Applies the schema change; dbo.aspnet_Users must already exist, because the assessment
        /// and notes tables add foreign keys to it.
        /// </summary>
        public override void Up()
        {
            // Identity on a Guid key makes the database generate the Id. LevelId and UserId are
            // non-nullable, so every assessment must reference an existing level and user; both
            // columns are indexed for those foreign keys.
            CreateTable(
                "dbo.ef_mu_Assessment",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        LevelId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        Result = c.Int(nullable: false),
                        DateCreated = c.DateTime(),
                        DateModified = c.DateTime(),
                        DateDeleted = c.DateTime(),
                        ModifiedBy = c.Guid(),
                        DeletedAt = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_mu_Level", t => t.LevelId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.LevelId)
                .Index(t => t.UserId);
            
            // The primary key is composite (Id, AssessmentId), so the same Id can repeat under
            // different assessments. Unlike notes, UserId here has no foreign key.
            CreateTable(
                "dbo.ef_mu_AssessmentResult",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AssessmentId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        Component = c.String(),
                        Timestamp = c.DateTime(),
                        ModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.AssessmentId })
                .ForeignKey("dbo.ef_mu_Assessment", t => t.AssessmentId)
                .Index(t => t.AssessmentId);
            
            // Date columns here are Int and non-nullable, unlike the nullable DateTime columns in
            // the other tables.
            CreateTable(
                "dbo.ef_mu_Level",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Title = c.String(),
                        Score = c.Double(nullable: false),
                        Deleted = c.Boolean(nullable: false),
                        DateDeleted = c.Int(nullable: false),
                        DateCreated = c.Int(nullable: false),
                        DateUpdated = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Same composite-key shape as the results table, with foreign keys to both the
            // assessment and the user.
            CreateTable(
                "dbo.ef_mu_Notes",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AssessmentId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        Notes = c.String(),
                        Timestamp = c.DateTime(),
                        ModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.AssessmentId })
                .ForeignKey("dbo.ef_mu_Assessment", t => t.AssessmentId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.AssessmentId)
                .Index(t => t.UserId);
            
        }
        
        /// <summary>
        /// Reverses Up.
        /// </summary>
        public override void Down()
        {
            // Foreign keys are dropped first because SQL Server refuses to drop a table that
            // another table's constraint still references.
            DropForeignKey("dbo.ef_mu_Assessment", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_mu_Notes", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_mu_Notes", "AssessmentId", "dbo.ef_mu_Assessment");
            DropForeignKey("dbo.ef_mu_Assessment", "LevelId", "dbo.ef_mu_Level");
            DropForeignKey("dbo.ef_mu_AssessmentResult", "AssessmentId", "dbo.ef_mu_Assessment");
            // Indexes go before their tables, mirroring the indexes Up added.
            DropIndex("dbo.ef_mu_Notes", new[] { "UserId" });
            DropIndex("dbo.ef_mu_Notes", new[] { "AssessmentId" });
            DropIndex("dbo.ef_mu_AssessmentResult", new[] { "AssessmentId" });
            DropIndex("dbo.ef_mu_Assessment", new[] { "UserId" });
            DropIndex("dbo.ef_mu_Assessment", new[] { "LevelId" });
            // With every constraint gone, the table drop order no longer matters.
            DropTable("dbo.ef_mu_Notes");
            DropTable("dbo.ef_mu_Level");
            DropTable("dbo.ef_mu_AssessmentResult");
            DropTable("dbo.ef_mu_Assessment");
        }
    }
}
