/*
 * Creates the tables for a structure tree, its user enrolments, its SCO entries and per-user
 * tracking, keyed by Guid and string columns and linked to each other and to dbo.aspnet_Users by
 * foreign keys. Up builds the four tables with their keys and indexes. Down undoes it in the
 * reverse dependency order: foreign keys first, then indexes, then tables.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddVLETables : DbMigration
    {
        public override void Up()
        {
            // The composite key (StructureId, UserId) allows one enrolment row per user per
            // structure. The audit columns are nullable and carry no foreign key, so the Guids in
            // EnrolledBy and the other audit columns are not checked against any user table.
            CreateTable(
                "dbo.ef_StructureUsers",
                c => new
                    {
                        StructureId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        EnrolledOn = c.DateTime(),
                        EnrolledBy = c.Guid(),
                        LastUpdatedOn = c.DateTime(),
                        LastUpdatedBy = c.Guid(),
                        LastAccessDate = c.DateTime(),
                        LastAccessBy = c.Guid(),
                    })
                .PrimaryKey(t => new { t.StructureId, t.UserId })
                .ForeignKey("dbo.ef_Structure", t => t.StructureId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.StructureId)
                .Index(t => t.UserId);
            
            // ParentId is nullable and RootId is required, and both reference this same table. A
            // top-level row therefore needs a RootId that points at an existing row, for example
            // its own Id. Code is capped at 500 characters, while Name has no length limit.
            CreateTable(
                "dbo.ef_Structure",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ParentId = c.Guid(),
                        RootId = c.Guid(nullable: false),
                        Code = c.String(maxLength: 500),
                        Name = c.String(),
                        Disabled = c.Boolean(nullable: false),
                        Level = c.Int(nullable: false),
                        HasPackage = c.Boolean(nullable: false),
                        CreationDate = c.DateTime(),
                        CreatedBy = c.Guid(),
                        UpdateDate = c.DateTime(),
                        UpdatedBy = c.Guid(),
                        LastAccessDate = c.DateTime(),
                        LastAccessBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Structure", t => t.ParentId)
                .ForeignKey("dbo.ef_Structure", t => t.RootId)
                .Index(t => t.ParentId)
                .Index(t => t.RootId);
            
            // ScoId is non-nullable and capped at 400 characters because it is part of the primary
            // key, so each structure holds each SCO id at most once.
            CreateTable(
                "dbo.ef_StructureSco",
                c => new
                    {
                        StructureId = c.Guid(nullable: false),
                        ScoId = c.String(nullable: false, maxLength: 400),
                        Disabled = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => new { t.StructureId, t.ScoId })
                .ForeignKey("dbo.ef_Structure", t => t.StructureId)
                .Index(t => t.StructureId);
            
            // The three-part key allows one tracking row per user, SCO and structure. The
            // two-column foreign key means a tracking row needs a matching (StructureId, ScoId)
            // row in ef_StructureSco, and its index uses the same column order.
            CreateTable(
                "dbo.ef_Tracking",
                c => new
                    {
                        StructureId = c.Guid(nullable: false),
                        ScoId = c.String(nullable: false, maxLength: 400),
                        UserId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.StructureId, t.ScoId, t.UserId })
                .ForeignKey("dbo.ef_Structure", t => t.StructureId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .ForeignKey("dbo.ef_StructureSco", t => new { t.StructureId, t.ScoId })
                .Index(t => new { t.StructureId, t.ScoId })
                .Index(t => t.UserId);
            
        }
        
        public override void Down()
        {
            // Foreign keys are removed before any table is dropped, because a table cannot be
            // dropped while a constraint still references it.
            DropForeignKey("dbo.ef_StructureUsers", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_StructureUsers", "StructureId", "dbo.ef_Structure");
            DropForeignKey("dbo.ef_StructureSco", "StructureId", "dbo.ef_Structure");
            // The composite key is identified by the same column array and order that Up declared.
            DropForeignKey("dbo.ef_Tracking", new[] { "StructureId", "ScoId" }, "dbo.ef_StructureSco");
            DropForeignKey("dbo.ef_Tracking", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_Tracking", "StructureId", "dbo.ef_Structure");
            DropForeignKey("dbo.ef_Structure", "RootId", "dbo.ef_Structure");
            DropForeignKey("dbo.ef_Structure", "ParentId", "dbo.ef_Structure");
            // Each index is identified by its column list, so these arrays must match the Index
            // calls in Up.
            DropIndex("dbo.ef_Tracking", new[] { "UserId" });
            DropIndex("dbo.ef_Tracking", new[] { "StructureId", "ScoId" });
            DropIndex("dbo.ef_StructureSco", new[] { "StructureId" });
            DropIndex("dbo.ef_Structure", new[] { "RootId" });
            DropIndex("dbo.ef_Structure", new[] { "ParentId" });
            DropIndex("dbo.ef_StructureUsers", new[] { "UserId" });
            DropIndex("dbo.ef_StructureUsers", new[] { "StructureId" });
            // Once all constraints are gone, the tables are dropped, with ef_Tracking going before
            // ef_StructureSco, the table its composite key referenced.
            DropTable("dbo.ef_Tracking");
            DropTable("dbo.ef_StructureSco");
            DropTable("dbo.ef_Structure");
            DropTable("dbo.ef_StructureUsers");
        }
    }
}
