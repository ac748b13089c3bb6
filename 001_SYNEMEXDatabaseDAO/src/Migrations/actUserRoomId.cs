/*
 * Adds a required Guid RoomId column to ef_ActivityUser, with no foreign key or index, and Down
 * drops it again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class actUserRoomId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_ActivityUser", "RoomId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_ActivityUser", "RoomId");
        }
    }
}
