/*
 * Widens the five MetaValue text columns of FrameworkTemplates from 50 to 500 characters, and Down
 * narrows them back.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class IncreaseMetaSize : DbMigration
    {
        public override void Up()
        {
            // Each of the five columns gets the same 500-character limit and is altered by its own
            // statement.
            AlterColumn("dbo.FrameworkTemplates", "MetaValue1", c => c.String(maxLength: 500));
            AlterColumn("dbo.FrameworkTemplates", "MetaValue2", c => c.String(maxLength: 500));
            AlterColumn("dbo.FrameworkTemplates", "MetaValue3", c => c.String(maxLength: 500));
            AlterColumn("dbo.FrameworkTemplates", "MetaValue4", c => c.String(maxLength: 500));
            AlterColumn("dbo.FrameworkTemplates", "MetaValue5", c => c.String(maxLength: 500));
        }
        
        public override void Down()
        {
            // Down works in reverse column order and shrinks each column back to 50. If a column
            // holds a longer value, for example a 120-character entry, SQL Server rejects the
            // alter.
            AlterColumn("dbo.FrameworkTemplates", "MetaValue5", c => c.String(maxLength: 50));
            AlterColumn("dbo.FrameworkTemplates", "MetaValue4", c => c.String(maxLength: 50));
            AlterColumn("dbo.FrameworkTemplates", "MetaValue3", c => c.String(maxLength: 50));
            AlterColumn("dbo.FrameworkTemplates", "MetaValue2", c => c.String(maxLength: 50));
            AlterColumn("dbo.FrameworkTemplates", "MetaValue1", c => c.String(maxLength: 50));
        }
    }
}
