/*
 * Widens ef_Organisation.Name to 256 characters and turns Description into an ntext column with no
 * fixed length. Down restores the 100 and 500 character limits.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class orgdescnext : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_Organisation", "Name", c => c.String(maxLength: 256));
            AlterColumn("dbo.ef_Organisation", "Description", c => c.String(unicode: false, storeType: "ntext"));
        }
        
        public override void Down()
        {
            // Existing values longer than these limits do not fit the restored columns.
            AlterColumn("dbo.ef_Organisation", "Description", c => c.String(maxLength: 500));
            AlterColumn("dbo.ef_Organisation", "Name", c => c.String(maxLength: 100));
        }
    }
}
