/*
 * Makes the ef_Widget.InteractionId column nullable while keeping its 64-character limit, and
 * makes it required again on rollback. In both directions the index on that column is dropped
 * before the change and rebuilt afterward.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UpdatedWidgetInteractionIdToAllowNulls : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.ef_Widget", new[] { "InteractionId" });
            AlterColumn("dbo.ef_Widget", "InteractionId", c => c.String(maxLength: 64));
            CreateIndex("dbo.ef_Widget", "InteractionId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_Widget", new[] { "InteractionId" });
            // Rollback fails if any row still holds a null InteractionId.
            AlterColumn("dbo.ef_Widget", "InteractionId", c => c.String(nullable: false, maxLength: 64));
            CreateIndex("dbo.ef_Widget", "InteractionId");
        }
    }
}
