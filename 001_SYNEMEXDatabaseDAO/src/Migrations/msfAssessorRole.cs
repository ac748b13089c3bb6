/*
 * Migration that adds a nullable AssessorRole flag to ef_EmailInvite and removes it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class msfAssessorRole : DbMigration
    {
        public override void Up()
        {
            // Nullable, so existing invites hold null.
            AddColumn("dbo.ef_EmailInvite", "AssessorRole", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_EmailInvite", "AssessorRole");
        }
    }
}
