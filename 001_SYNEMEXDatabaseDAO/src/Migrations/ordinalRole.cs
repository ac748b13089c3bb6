/*
 * Adds a required integer Ordinal column to dbo.ef_GroupAssessorRoles, and removes it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ordinalRole : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_GroupAssessorRoles", "Ordinal", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Rolling back discards every stored ordinal.
            DropColumn("dbo.ef_GroupAssessorRoles", "Ordinal");
        }
    }
}
