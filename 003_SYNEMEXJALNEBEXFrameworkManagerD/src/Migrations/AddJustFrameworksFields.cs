/*
 * Adds name and vote-count columns to FrameworkTemplates and moves date columns in three tables
 * from DateTime to DateTimeOffset. Down undoes each step in reverse order, so Up followed by Down
 * restores the earlier schema.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddJustFrameworksFields : DbMigration
    {
        /// <summary>
        /// The name columns are nullable strings of at most 255 characters. The vote counts are
        /// non-null ints, so rows already in the table must get a value when these columns are
        /// added.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.FrameworkTemplates", "FirstName", c => c.String(maxLength: 255));
            AddColumn("dbo.FrameworkTemplates", "LastName", c => c.String(maxLength: 255));
            AddColumn("dbo.FrameworkTemplates", "Upvotes", c => c.Int(nullable: false));
            AddColumn("dbo.FrameworkTemplates", "Downvotes", c => c.Int(nullable: false));
            // Precision 7 stores time to 100 nanoseconds together with the UTC offset; ExpiryDate
            // is the only one of these columns left nullable.
            AlterColumn("dbo.AssessmentCriterias", "Updated", c => c.DateTimeOffset(nullable: false, precision: 7));
            AlterColumn("dbo.FrameworkTemplates", "Created", c => c.DateTimeOffset(nullable: false, precision: 7));
            AlterColumn("dbo.FrameworkTemplates", "Updated", c => c.DateTimeOffset(nullable: false, precision: 7));
            AlterColumn("dbo.FrameworkTemplates", "Availability", c => c.DateTimeOffset(nullable: false, precision: 7));
            AlterColumn("dbo.FrameworkTemplates", "ExpiryDate", c => c.DateTimeOffset(precision: 7));
            AlterColumn("dbo.TargetCriterias", "Updated", c => c.DateTimeOffset(nullable: false, precision: 7));
        }
        
        /// <summary>
        /// Types are changed back before the columns are dropped, the reverse of Up. Converting to
        /// DateTime keeps the stored time but discards the offset.
        /// </summary>
        public override void Down()
        {
            AlterColumn("dbo.TargetCriterias", "Updated", c => c.DateTime(nullable: false));
            AlterColumn("dbo.FrameworkTemplates", "ExpiryDate", c => c.DateTime());
            AlterColumn("dbo.FrameworkTemplates", "Availability", c => c.DateTime(nullable: false));
            AlterColumn("dbo.FrameworkTemplates", "Updated", c => c.DateTime(nullable: false));
            AlterColumn("dbo.FrameworkTemplates", "Created", c => c.DateTime(nullable: false));
            AlterColumn("dbo.AssessmentCriterias", "Updated", c => c.DateTime(nullable: false));
            DropColumn("dbo.FrameworkTemplates", "Downvotes");
            DropColumn("dbo.FrameworkTemplates", "Upvotes");
            DropColumn("dbo.FrameworkTemplates", "LastName");
            DropColumn("dbo.FrameworkTemplates", "FirstName");
        }
    }
}
