/*
 * Creates and removes the dbo.ef_APILog table as an Entity Framework code-first migration step,
 * where Up builds it with an auto-incrementing long key and Down drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class APILogging : DbMigration
    {
        public override void Up()
        {
            // Only Ref1, UserCode, IP and Platform have length limits, so the other string columns
            // are unbounded. The entry date and entry time are stored as separate required
            // columns.
            CreateTable(
                "dbo.ef_APILog",
                c => new
                    {
                        Id = c.Long(nullable: false, identity: true),
                        RequestType = c.String(),
                        Controller = c.String(),
                        Action = c.String(),
                        Content = c.String(),
                        Ref1 = c.String(maxLength: 20),
                        Ref2 = c.String(),
                        UserCode = c.String(maxLength: 45),
                        Token = c.String(),
                        IP = c.String(maxLength: 50),
                        EntryDate = c.DateTime(nullable: false),
                        EntryTime = c.Time(nullable: false, precision: 7),
                        Agent = c.String(),
                        EntryBy = c.Int(nullable: false),
                        Saved = c.String(),
                        Platform = c.String(maxLength: 50),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Dropping the table discards every logged row.
            DropTable("dbo.ef_APILog");
        }
    }
}
