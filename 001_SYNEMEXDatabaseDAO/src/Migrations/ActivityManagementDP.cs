/*
 * Creates the ef_ActivityManagement table on Up and drops it on Down, together with its rows. The
 * later migration dpAcManagementItemId adds an ItemId column to this table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ActivityManagementDP : DbMigration
    {
        public override void Up()
        {
            // Id is a Guid key whose value the database generates.
            CreateTable(
                "dbo.ef_ActivityManagement",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ManagerId = c.Int(nullable: false),
                        EntityLastModified = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_ActivityManagement");
        }
    }
}
