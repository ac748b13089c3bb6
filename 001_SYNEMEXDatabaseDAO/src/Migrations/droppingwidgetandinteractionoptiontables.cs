/*
 * Deletes the ef_Widget and ef_InteractionOption tables. On rollback it recreates them with their
 * columns, primary keys, indexes and foreign keys. Up tears things down in the order foreign keys,
 * indexes, tables. Down builds them back in reverse, so each table exists before its indexes and
 * keys refer to it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class droppingwidgetandinteractionoptiontables : DbMigration
    {
        public override void Up()
        {
            // These are the four foreign keys leaving the two tables. ef_Widget links to
            // ef_Dashboard, ef_Organisation and ef_Interaction, while ef_InteractionOption links
            // only to ef_Interaction.
            DropForeignKey("dbo.ef_Widget", "DashboardId", "dbo.ef_Dashboard");
            DropForeignKey("dbo.ef_Widget", "GroupId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_Widget", "InteractionId", "dbo.ef_Interaction");
            DropForeignKey("dbo.ef_InteractionOption", "QuestionId", "dbo.ef_Interaction");
            // DropIndex with a column array derives the index name from those columns, so it finds
            // the indexes CreateIndex made on the same single columns.
            DropIndex("dbo.ef_Widget", new[] { "InteractionId" });
            DropIndex("dbo.ef_Widget", new[] { "DashboardId" });
            DropIndex("dbo.ef_Widget", new[] { "GroupId" });
            DropIndex("dbo.ef_InteractionOption", new[] { "QuestionId" });
            // Rows go with the tables; Down rebuilds only the schema, not the data.
            DropTable("dbo.ef_Widget");
            DropTable("dbo.ef_InteractionOption");
        }
        
        public override void Down()
        {
            // The Id key is a string of up to 50 characters. Target and Value are stored as
            // non-Unicode strings.
            CreateTable(
                "dbo.ef_InteractionOption",
                c => new
                    {
                        Id = c.String(nullable: false, maxLength: 50),
                        QuestionId = c.String(nullable: false, maxLength: 64),
                        Position = c.Int(nullable: false),
                        Target = c.String(maxLength: 8000, unicode: false),
                        Value = c.String(maxLength: 500, unicode: false),
                        NavigateToSlide = c.Byte(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // InteractionId is recreated already nullable, matching the state left by
            // UpdatedWidgetInteractionIdToAllowNulls. The Guid Id is marked identity, so the
            // database supplies its value.
            CreateTable(
                "dbo.ef_Widget",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Seq = c.Int(nullable: false),
                        InteractionId = c.String(maxLength: 64),
                        GroupId = c.Guid(nullable: false),
                        DashboardId = c.Guid(nullable: false),
                        Permissions = c.Byte(nullable: false),
                        StatusId = c.Byte(nullable: false),
                        UserState = c.Byte(nullable: false),
                        TotalMarks = c.Int(nullable: false),
                        DateCompleted = c.DateTime(),
                        CodeConnexityUserUpdateId = c.Guid(),
                        SysInsertTime = c.DateTime(),
                        SysInsertUserId = c.Guid(),
                        SysUpdateTime = c.DateTime(),
                        SysUpdateUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateIndex("dbo.ef_InteractionOption", "QuestionId");
            CreateIndex("dbo.ef_Widget", "GroupId");
            CreateIndex("dbo.ef_Widget", "DashboardId");
            CreateIndex("dbo.ef_Widget", "InteractionId");
            // Both interaction links reference ef_Interaction's QuestionId column rather than an
            // Id.
            AddForeignKey("dbo.ef_InteractionOption", "QuestionId", "dbo.ef_Interaction", "QuestionId");
            AddForeignKey("dbo.ef_Widget", "InteractionId", "dbo.ef_Interaction", "QuestionId");
            AddForeignKey("dbo.ef_Widget", "GroupId", "dbo.ef_Organisation", "Id");
            AddForeignKey("dbo.ef_Widget", "DashboardId", "dbo.ef_Dashboard", "Id");
        }
    }
}
