/*
 * Adds a text column RecordName to the ef_Audit table, and Down removes it again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Audit_Add_RecordName_Field : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Audit", "RecordName", c => c.String());
        }
        
        public override void Down()
        {
            // Dropping the column discards any values already stored in it.
            DropColumn("dbo.ef_Audit", "RecordName");
        }
    }
}
