/*
 * Entity Framework migration that creates the ef_TemplateForm table with a Guid primary key, Id,
 * and a required integer FormId; Down drops the whole table.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class TemplateFormRelationship : DbMigration
    {
        public override void Up()
        {
            // With identity: true on the Guid key, the database supplies each new Id value.
            CreateTable(
                "dbo.ef_TemplateForm",
                c => new
                {
                    Id = c.Guid(nullable: false, identity: true),
                    FormId = c.Int(nullable: false),
                })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_TemplateForm");
        }
    }
}
