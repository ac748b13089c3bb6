/*
 * Changes ef_Audit.AuditType from int to a string of up to 128 characters and keeps RecordId a
 * required Guid. Down reverses both changes.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Audit_Model_Alter_AuditType_Alter_RecordId : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_Audit", "AuditType", c => c.String(maxLength: 128));
            AlterColumn("dbo.ef_Audit", "RecordId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ef_Audit", "RecordId", c => c.Guid());
            // Converting back to int fails if any AuditType value is not numeric text.
            AlterColumn("dbo.ef_Audit", "AuditType", c => c.Int(nullable: false));
        }
    }
}
