/*
 * Entity Framework migration that adds a required Guid column, FormTemplateId, to ef_TemplateForm
 * and drops it on rollback.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class FormTemplateIdAddition : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_TemplateForm", "FormTemplateId", c => c.Guid(nullable: false));
            
        }
        
        public override void Down()
        {
            // Dropping the column also deletes every stored FormTemplateId value.
            DropColumn("dbo.ef_TemplateForm", "FormTemplateId");
        }
    }
}
