/*
 * Adds an AssessorRoleId Guid column to dbo.ef_EmailInviteResponse, and drops it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class assessorRoleResponse : DbMigration
    {
        public override void Up()
        {
            // The column is non-nullable, so rows already in the table must get a value when it is
            // added.
            AddColumn("dbo.ef_EmailInviteResponse", "AssessorRoleId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_EmailInviteResponse", "AssessorRoleId");
        }
    }
}
