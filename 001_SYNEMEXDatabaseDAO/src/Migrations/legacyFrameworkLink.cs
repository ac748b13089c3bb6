/*
 * Creates dbo.ef_LegacyFrameworkLink, keyed on a Guid Id, holding an integer FrameworkId plus
 * optional created and modified dates and user ids. Down drops the whole table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class legacyFrameworkLink : DbMigration
    {
        public override void Up()
        {
            // identity: true on the Guid key lets the database generate Id on insert rather than
            // the caller.
            CreateTable(
                "dbo.ef_LegacyFrameworkLink",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        FrameworkId = c.Int(nullable: false),
                        CreatedDate = c.DateTime(),
                        CreatedById = c.Guid(),
                        ModifiedDate = c.DateTime(),
                        ModifiedById = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_LegacyFrameworkLink");
        }
    }
}
