/*
 * Lets ef_TempRecipientList.ExpiryDate hold null, and Down makes it required again.
 */
namespace SYNEMEX.Database.DAO.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class nullableExpiryTmpDateRecipientList : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_TempRecipientList", "ExpiryDate", c => c.DateTime());
        }
        
        public override void Down()
        {
            // This rollback fails if any list has been stored with a null ExpiryDate.
            AlterColumn("dbo.ef_TempRecipientList", "ExpiryDate", c => c.DateTime(nullable: false));
        }
    }
}
