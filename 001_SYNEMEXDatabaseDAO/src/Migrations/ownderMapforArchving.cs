/*
 * Creates ef_OwnerTrainingRecordChangeLog, pairing employee Guids with a last-visited time, and
 * drops it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ownderMapforArchving : DbMigration
    {
        public override void Up()
        {
            // Every column is required and Id is database-generated; EmployeeId is not unique, so
            // one employee may hold several rows.
            CreateTable(
                "dbo.ef_OwnerTrainingRecordChangeLog",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        EmployeeId = c.Guid(nullable: false),
                        LastVisited = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_OwnerTrainingRecordChangeLog");
        }
    }
}
