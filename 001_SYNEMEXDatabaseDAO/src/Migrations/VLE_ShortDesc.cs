/*
 * Migration that adds a nullable ShortDescription column of at most 500 characters to the
 * structure table; Down drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class VLE_ShortDesc : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Structure", "ShortDescription", c => c.String(maxLength: 500));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Structure", "ShortDescription");
        }
    }
}
