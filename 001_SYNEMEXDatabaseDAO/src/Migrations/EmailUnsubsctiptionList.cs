/*
 * Migration that creates ef_EmailUnsubscribed on Up and drops it on Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EmailUnsubsctiptionList : DbMigration
    {
        public override void Up()
        {
            // Email is the only nullable column, and no unique index is declared, so the same
            // address can be stored more than once.
            CreateTable(
                "dbo.ef_EmailUnsubscribed",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        GecoId = c.Guid(nullable: false),
                        Email = c.String(),
                        CreatedDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Rollback deletes every stored unsubscription.
            DropTable("dbo.ef_EmailUnsubscribed");
        }
    }
}
