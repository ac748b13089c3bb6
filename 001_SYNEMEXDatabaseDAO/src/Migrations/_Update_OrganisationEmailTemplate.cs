/*
 * Adds a nullable text column EditorType to dbo.ef_OrganisationEmailTemplates when applied, and
 * removes it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _Update_OrganisationEmailTemplate : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_OrganisationEmailTemplates", "EditorType", c => c.String());
        }
        
        public override void Down()
        {
            // Dropping the column discards any editor types stored since Up.
            DropColumn("dbo.ef_OrganisationEmailTemplates", "EditorType");
        }
    }
}
