/*
 * Schema step that adds a required integer OrgId column to dbo.ef_Organisation and drops it again
 * on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddedOrgIdColumnToOrganisationTable : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Organisation", "OrgId", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Organisation", "OrgId");
        }
    }
}
