/*
 * Makes dbo.ef_Organisation.OrgId nullable on upgrade and required again on downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class nullableOrgId : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_Organisation", "OrgId", c => c.Int());
        }
        
        public override void Down()
        {
            // Fails if any row holds a null OrgId when this runs.
            AlterColumn("dbo.ef_Organisation", "OrgId", c => c.Int(nullable: false));
        }
    }
}
