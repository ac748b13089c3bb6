/*
 * Raises the maximum length of the item Title column from 255 to 500 characters. Down narrows it
 * back, which needs every stored title to fit in 255.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class longerstring : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_dw_Item", "Title", c => c.String(maxLength: 500));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ef_dw_Item", "Title", c => c.String(maxLength: 255));
        }
    }
}
