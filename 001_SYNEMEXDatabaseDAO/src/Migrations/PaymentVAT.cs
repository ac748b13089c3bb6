/*
 * Entity Framework 6 migration creating one table of VAT lines tied to a payment by PaymentId,
 * with description, rate and audit columns; Down drops the table again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class PaymentVAT : DbMigration
    {
        public override void Up()
        {
            // Id, PaymentId and Amount are the only required columns; the text and audit columns
            // accept null, so a row can exist before any update is recorded.
            CreateTable(
                "dbo.ef_PaymentVAT",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        PaymentId = c.Guid(nullable: false),
                        Guid = c.String(),
                        Description = c.String(),
                        Rate = c.String(),
                        Amount = c.Guid(nullable: false),
                        DateCreated = c.DateTime(),
                        CreatedByUserId = c.Guid(),
                        DateUpdated = c.DateTime(),
                        UpdatedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_PaymentVAT");
        }
    }
}
