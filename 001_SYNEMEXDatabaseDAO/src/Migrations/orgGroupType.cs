/*
 * Adds a nullable integer OrgId column to dbo.ef_GroupType, so existing rows need no value, and
 * drops it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class orgGroupType : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_GroupType", "OrgId", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_GroupType", "OrgId");
        }
    }
}
