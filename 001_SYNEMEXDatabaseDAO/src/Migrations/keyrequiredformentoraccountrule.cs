/*
 * Migration that creates a settings table with a GUID key and a required integer
 * MentorAccountExpirationDays column; Down drops the whole table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class keyrequiredformentoraccountrule : DbMigration
    {
        public override void Up()
        {
            // Nothing links this table to users or accounts, and nothing limits how many settings
            // rows it holds.
            CreateTable(
                "dbo.ef_MentorAccountSettings",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        MentorAccountExpirationDays = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_MentorAccountSettings");
        }
    }
}
