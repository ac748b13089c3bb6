/*
 * Entity Framework migration that adds an attribute table and two link tables, one tying
 * attributes to users with a value per user and one tying attributes to organisations. Up builds
 * the three tables with their keys, foreign keys and indexes. Down removes them again, constraints
 * first.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Attributes : DbMigration
    {
        public override void Up()
        {
            // The composite key on AttributeId and UserId lets each user hold a given attribute
            // only once, with its Value stored on that link row; cascadeDelete false means an
            // attribute or user cannot be deleted while link rows still point at it.
            CreateTable(
                "dbo.ef_UserAttributes",
                c => new
                    {
                        AttributeId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        Value = c.String(),
                    })
                .PrimaryKey(t => new { t.AttributeId, t.UserId })
                .ForeignKey("dbo.ef_Attributes", t => t.AttributeId, cascadeDelete: false)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId, cascadeDelete: false)
                .Index(t => t.AttributeId)
                .Index(t => t.UserId);
            
            // Setting identity on the Guid Id column makes the database generate the key when an
            // insert leaves it out.
            CreateTable(
                "dbo.ef_Attributes",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ByUserId = c.Int(nullable: false),
                        Name = c.String(),
                        ClientId = c.Int(nullable: false),
                        IsUserSpecific = c.Boolean(nullable: false),
                        EntityId = c.Guid(nullable: false),
                        DateLogged = c.DateTime(nullable: false),
                        DateModified = c.DateTime(),
                        ModifiedByUserProfileId = c.Guid(),
                        DeletionDate = c.DateTime(),
                        DeletedByUserProfileId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            // Unlike the user links, organisation links carry no value, only the pairing, again
            // limited to one row per attribute and organisation.
            CreateTable(
                "dbo.ef_OrganisationAttributes",
                c => new
                    {
                        AttributeId = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.AttributeId, t.OrganisationId })
                .ForeignKey("dbo.ef_Attributes", t => t.AttributeId, cascadeDelete: false)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId, cascadeDelete: false)
                .Index(t => t.AttributeId)
                .Index(t => t.OrganisationId);
        }
        
        public override void Down()
        {
            // Foreign keys are dropped before the indexes and tables because SQL Server refuses to
            // drop a table that another table's constraint still references; once they are gone,
            // ef_Attributes can be dropped before ef_UserAttributes.
            DropForeignKey("dbo.ef_UserAttributes", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_UserAttributes", "AttributeId", "dbo.ef_Attributes");
            DropForeignKey("dbo.ef_OrganisationAttributes", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_OrganisationAttributes", "AttributeId", "dbo.ef_Attributes");
            DropIndex("dbo.ef_OrganisationAttributes", new[] { "OrganisationId" });
            DropIndex("dbo.ef_OrganisationAttributes", new[] { "AttributeId" });
            DropIndex("dbo.ef_UserAttributes", new[] { "UserId" });
            DropIndex("dbo.ef_UserAttributes", new[] { "AttributeId" });
            DropTable("dbo.ef_OrganisationAttributes");
            DropTable("dbo.ef_Attributes");
            DropTable("dbo.ef_UserAttributes");
        }
    }
}
