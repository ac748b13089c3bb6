/*
 * Entity Framework 6 migration adding one table of payment email recipient addresses, keyed by a
 * database-generated Guid; Down removes it again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class PaymentRecip : DbMigration
    {
        public override void Up()
        {
            // The address column is left nullable, with no length limit.
            CreateTable(
                "dbo.ef_PaymentEmailRecipients",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        PaymentEmailRecipientEmail = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_PaymentEmailRecipients");
        }
    }
}
