/*
 * Up adds the ef_ExternalActivity table and a TrainingProviderId column on ef_ActivityUser. Down
 * removes both in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ExternAct : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_ExternalActivity",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ExternalDescriptionId = c.Int(nullable: false),
                        UrlExtension = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            // The column is non-nullable and has no foreign key or index, so nothing in the schema
            // ties it to another table.
            AddColumn("dbo.ef_ActivityUser", "TrainingProviderId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_ActivityUser", "TrainingProviderId");
            DropTable("dbo.ef_ExternalActivity");
        }
    }
}
