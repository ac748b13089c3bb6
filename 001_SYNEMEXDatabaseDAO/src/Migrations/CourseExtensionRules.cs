/*
 * Creates the ef_ExtensionRule table, keyed by a Guid Id, with a course link, rule code, two day
 * counts and audit columns; rollback drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CourseExtensionRules : DbMigration
    {
        public override void Up()
        {
            // Id is database-generated; CourseId, Rule_Code and both day counts are required,
            // while the four audit columns accept null.
            CreateTable(
                "dbo.ef_ExtensionRule",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        CourseId = c.Guid(nullable: false),
                        Rule_Code = c.String(nullable: false),
                        NotificationDays = c.Int(nullable: false),
                        ExtensionDays = c.Int(nullable: false),
                        DateCreated = c.DateTime(),
                        CreatedBy = c.Guid(),
                        LastUpdated = c.DateTime(),
                        UpdatedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Dropping the table discards every stored rule row.
            DropTable("dbo.ef_ExtensionRule");
        }
    }
}
