/*
 * Adds a required Guid ItemId to ef_ActivityManagement, which ActivityManagementDP creates under
 * an earlier-sorting Id; Down drops the column.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class dpAcManagementItemId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_ActivityManagement", "ItemId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_ActivityManagement", "ItemId");
        }
    }
}
