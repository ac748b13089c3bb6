/*
 * Entity Framework migration that creates the FrameworkStyles key/value table on Up and drops it
 * on Down.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FrameworkStyle14112014 : DbMigration
    {
        public override void Up()
        {
            // Key and Value are both required, each up to 50 non-Unicode characters; Id is a
            // database-generated Guid, and Key has no unique index.
            CreateTable(
                "dbo.FrameworkStyles",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Key = c.String(nullable: false, maxLength: 50, unicode: false),
                        Value = c.String(nullable: false, maxLength: 50, unicode: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.FrameworkStyles");
        }
    }
}
