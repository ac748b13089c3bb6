/*
 * Migration that adds nullable creation and deletion audit columns to ef_InteractionOption; Down
 * removes them in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UpdatedWidgetTableKey : DbMigration
    {
        public override void Up()
        {
            // All four columns are nullable, so existing rows simply take null and no default is
            // needed.
            AddColumn("dbo.ef_InteractionOption", "CreatedOn", c => c.DateTime());
            AddColumn("dbo.ef_InteractionOption", "CreatedBy", c => c.Guid());
            AddColumn("dbo.ef_InteractionOption", "DeletedOn", c => c.DateTime());
            AddColumn("dbo.ef_InteractionOption", "DeletedBy", c => c.Guid());
        }
        
        public override void Down()
        {
            // Dropping these discards any audit values written since Up ran.
            DropColumn("dbo.ef_InteractionOption", "DeletedBy");
            DropColumn("dbo.ef_InteractionOption", "DeletedOn");
            DropColumn("dbo.ef_InteractionOption", "CreatedBy");
            DropColumn("dbo.ef_InteractionOption", "CreatedOn");
        }
    }
}
