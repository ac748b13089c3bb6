/*
 * Adds a required Guid UserId column to ef_Audit, and drops it together with its values on
 * rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Audit_Model_Add_UserId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Audit", "UserId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Audit", "UserId");
        }
    }
}
