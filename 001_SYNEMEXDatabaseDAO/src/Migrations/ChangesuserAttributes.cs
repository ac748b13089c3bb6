/*
 * Splits the single string AttributeValue column of ef_UserAttributes into separate nullable text,
 * date and boolean columns, and Down goes back to the single string column.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ChangesuserAttributes : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_UserAttributes", "TextValue", c => c.String());
            AddColumn("dbo.ef_UserAttributes", "DateValue", c => c.DateTime());
            AddColumn("dbo.ef_UserAttributes", "BoolValue", c => c.Boolean());
            // Runs after the three AddColumn calls; nothing here moves existing values into the
            // new columns.
            DropColumn("dbo.ef_UserAttributes", "AttributeValue");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ef_UserAttributes", "AttributeValue", c => c.String());
            DropColumn("dbo.ef_UserAttributes", "BoolValue");
            DropColumn("dbo.ef_UserAttributes", "DateValue");
            DropColumn("dbo.ef_UserAttributes", "TextValue");
        }
    }
}
