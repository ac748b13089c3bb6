/*
 * Entity Framework migration that adds a nullable string column From to dbo.EmailTemplates on
 * upgrade and removes it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FromEmail : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EmailTemplates", "From", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EmailTemplates", "From");
        }
    }
}
