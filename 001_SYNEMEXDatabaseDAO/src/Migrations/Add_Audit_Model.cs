/*
 * Creates the ef_Audit table, which stores one row per audited action keyed by a Guid, and removes
 * it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Audit_Model : DbMigration
    {
        public override void Up()
        {
            // Setting identity: true on the Guid key lets the database generate Id on insert. Data
            // and LogMessage have no maxLength, so they become unbounded nvarchar(max) columns.
            CreateTable(
                "dbo.ef_Audit",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AuditType = c.Int(nullable: false),
                        RecordType = c.String(maxLength: 128),
                        RecordId = c.Guid(nullable: false),
                        Created = c.DateTime(nullable: false),
                        ControllerName = c.String(maxLength: 128),
                        ActionName = c.String(maxLength: 128),
                        TableName = c.String(maxLength: 128),
                        Data = c.String(),
                        LogMessage = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Dropping the table deletes every audit row along with it.
            DropTable("dbo.ef_Audit");
        }
    }
}
