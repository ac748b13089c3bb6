/*
 * Entity Framework migration creating the ef_IntegrationUserSystem table, keyed by a Guid Id, and
 * dropping it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class IntegrationUserSystemLink : DbMigration
    {
        public override void Up()
        {
            // Only ExternalPersonId allows null; no foreign keys or indexes are declared here,
            // just the primary key on Id.
            CreateTable(
                "dbo.ef_IntegrationUserSystem",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        IntegrationId = c.Int(nullable: false),
                        UserId = c.Guid(nullable: false),
                        ExternalPersonId = c.Guid(),
                        Active = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Rollback deletes every stored row.
            DropTable("dbo.ef_IntegrationUserSystem");
        }
    }
}
