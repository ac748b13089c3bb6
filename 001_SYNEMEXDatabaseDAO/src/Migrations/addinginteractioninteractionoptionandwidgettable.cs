/*
 * An Entity Framework code-first migration that adds the ef_Widget, ef_Interaction and
 * ef_InteractionOption tables in Up and removes them in Down. Interaction rows are identified by
 * the pair of interaction id and question id. Widgets and options both refer to that pair through
 * composite foreign keys. Widgets also refer to ef_Dashboard and ef_Organisation, which this
 * migration does not create, so those tables must already exist when it is applied. Down undoes Up
 * by removing foreign keys first, then indexes, then tables.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addinginteractioninteractionoptionandwidgettable : DbMigration
    {
        public override void Up()
        {
            // Widget's Id is a database-generated Guid. The two Interaction_ columns are nullable,
            // so a widget need not point at an interaction. Their lengths of 50 and 64 match
            // ef_Interaction's key columns, which the composite foreign key needs.
            CreateTable(
                "dbo.ef_Widget",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Type = c.Int(nullable: false),
                        DashboardId = c.Guid(nullable: false),
                        GroupId = c.Guid(nullable: false),
                        Size = c.Byte(nullable: false),
                        Title = c.String(),
                        GridX = c.Byte(nullable: false),
                        GridY = c.Byte(nullable: false),
                        State = c.Int(nullable: false),
                        DateModified = c.DateTime(),
                        ModifiedBy = c.Guid(),
                        DateAdded = c.DateTime(),
                        AddedBy = c.Guid(),
                        DateDeleted = c.DateTime(),
                        DeletedBy = c.Guid(),
                        Interaction_InteractionId = c.String(maxLength: 50),
                        Interaction_QuestionId = c.String(maxLength: 64),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Dashboard", t => t.DashboardId)
                .ForeignKey("dbo.ef_Organisation", t => t.GroupId)
                .ForeignKey("dbo.ef_Interaction", t => new { t.Interaction_InteractionId, t.Interaction_QuestionId })
                .Index(t => t.DashboardId)
                .Index(t => t.GroupId)
                .Index(t => new { t.Interaction_InteractionId, t.Interaction_QuestionId });
            
            // The primary key is the pair of InteractionId and QuestionId, so one interaction id
            // can hold many questions. Choice and Value are non-Unicode strings. This table refers
            // to no other table.
            CreateTable(
                "dbo.ef_Interaction",
                c => new
                    {
                        InteractionId = c.String(nullable: false, maxLength: 50),
                        QuestionId = c.String(nullable: false, maxLength: 64),
                        ResponseId = c.Int(nullable: false),
                        Choice = c.String(nullable: false, maxLength: 1000, unicode: false),
                        Value = c.String(nullable: false, maxLength: 100, unicode: false),
                        DateAdded = c.DateTime(),
                        ProjectId = c.Guid(),
                        DateAnswered = c.DateTime(),
                        GroupId = c.Guid(),
                    })
                .PrimaryKey(t => new { t.InteractionId, t.QuestionId });
            
            // InteractionId and QuestionId are both required, so every option must belong to an
            // existing interaction row.
            CreateTable(
                "dbo.ef_InteractionOption",
                c => new
                    {
                        Id = c.String(nullable: false, maxLength: 50),
                        InteractionId = c.String(nullable: false, maxLength: 50),
                        Value = c.Int(nullable: false),
                        Flow = c.String(maxLength: 8000, unicode: false),
                        FilterValues = c.String(maxLength: 500, unicode: false),
                        Order = c.Byte(nullable: false),
                        QuestionId = c.String(nullable: false, maxLength: 64),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Interaction", t => new { t.InteractionId, t.QuestionId })
                .Index(t => new { t.InteractionId, t.QuestionId });
        }
        
        /// <summary>
        /// A table cannot be dropped while another table's foreign key still refers to it. For that
        /// reason every constraint goes before any table does.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.ef_Widget", new[] { "Interaction_InteractionId", "Interaction_QuestionId" }, "dbo.ef_Interaction");
            DropForeignKey("dbo.ef_InteractionOption", new[] { "InteractionId", "QuestionId" }, "dbo.ef_Interaction");
            DropForeignKey("dbo.ef_Widget", "GroupId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_Widget", "DashboardId", "dbo.ef_Dashboard");
            DropIndex("dbo.ef_InteractionOption", new[] { "InteractionId", "QuestionId" });
            DropIndex("dbo.ef_Widget", new[] { "Interaction_InteractionId", "Interaction_QuestionId" });
            DropIndex("dbo.ef_Widget", new[] { "GroupId" });
            DropIndex("dbo.ef_Widget", new[] { "DashboardId" });
            // ef_Interaction's incoming keys from ef_Widget and ef_InteractionOption were already
            // removed above, so the drop order of these three tables does not matter.
            DropTable("dbo.ef_InteractionOption");
            DropTable("dbo.ef_Interaction");
            DropTable("dbo.ef_Widget");
        }
    }
}
