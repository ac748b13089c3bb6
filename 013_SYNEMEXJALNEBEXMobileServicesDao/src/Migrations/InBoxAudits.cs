/*
 * Creates the InBoxAudits table keyed by a Guid Id. Each row holds an organisation, a recipient, a
 * send time, a free-form Data string and a mailbox item Guid. Down removes the table along with
 * all of its rows.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InBoxAudits : DbMigration
    {
        public override void Up()
        {
            // Every column except Data is non-nullable, so each insert must supply all of the
            // Guids and TimeSent.
            CreateTable(
                "dbo.InBoxAudits",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        UserToBeSentTo = c.Guid(nullable: false),
                        TimeSent = c.DateTime(nullable: false),
                        Data = c.String(),
                        MailBoxItemId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.InBoxAudits");
        }
    }
}
