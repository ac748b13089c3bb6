/*
 * Migration that creates the ef_Message table and drops it again in Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class messagingComponent : DbMigration
    {
        public override void Up()
        {
            // Service is the only string with a length limit (256), while To, From, Cc, CcHidden
            // and Content have none. State, Context and ContentType are stored as ints.
            // DateTimeErred and ErredById are the only nullable columns, and the database
            // generates Id.
            CreateTable(
                "dbo.ef_Message",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Service = c.String(maxLength: 256),
                        State = c.Int(nullable: false),
                        Context = c.Int(nullable: false),
                        To = c.String(),
                        From = c.String(),
                        Cc = c.String(),
                        CcHidden = c.String(),
                        ContentType = c.Int(nullable: false),
                        Content = c.String(),
                        DateTimeCreated = c.DateTime(nullable: false),
                        CreatedById = c.Guid(nullable: false),
                        DateTimeErred = c.DateTime(),
                        ErredById = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_Message");
        }
    }
}
