/*
 * Gives ef_Organisation.Enabled a database default of true, so inserts that omit the column store
 * true; Down alters it back to non-nullable with no default.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDefaultValue : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_Organisation", "Enabled", c => c.Boolean(nullable: false, defaultValue: true));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ef_Organisation", "Enabled", c => c.Boolean(nullable: false));
        }
    }
}
