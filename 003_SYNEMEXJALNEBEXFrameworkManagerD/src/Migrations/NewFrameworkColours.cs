/*
 * Entity Framework migration that creates the DefaultLevelColours table and adds a HexColour
 * column to AssessmentCriterias, with Down undoing both in reverse order.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class NewFrameworkColours : DbMigration
    {
        public override void Up()
        {
            // Colour allows at most 6 non-Unicode characters, which fits a six-digit hex value
            // such as FF0000; LevelNumber is a required integer without a unique index.
            CreateTable(
                "dbo.DefaultLevelColours",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        LevelNumber = c.Int(nullable: false),
                        Colour = c.String(nullable: false, maxLength: 6, unicode: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Nullable, so existing criteria rows keep null until a colour is set.
            AddColumn("dbo.AssessmentCriterias", "HexColour", c => c.String(maxLength: 6, unicode: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.AssessmentCriterias", "HexColour");
            DropTable("dbo.DefaultLevelColours");
        }
    }
}
