/*
 * Entity Framework migration that creates the ef_EmailReminder table, keyed on a Guid Id, and
 * drops it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EmailEmailReminders : DbMigration
    {
        public override void Up()
        {
            // Every column except RecipentIds is non-nullable. RecipentIds is a nullable string
            // with no length limit set, so the recipient ids are kept in a single text column.
            CreateTable(
                "dbo.ef_EmailReminder",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Identifier = c.Int(nullable: false),
                        ReportId = c.Guid(nullable: false),
                        RecipentIds = c.String(),
                        PnrExecuted = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Dropping the table also discards every reminder row stored in it.
            DropTable("dbo.ef_EmailReminder");
        }
    }
}
