/*
 * Migration that adds a nullable FileHash text column to the resource table and drops it again on
 * Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CreateResourceHash : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Resource", "FileHash", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Resource", "FileHash");
        }
    }
}
