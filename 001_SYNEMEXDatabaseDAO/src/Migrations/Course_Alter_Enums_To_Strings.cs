/*
 * Switches five course columns from integer to text in Up, and Down turns them back into integers.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Course_Alter_Enums_To_Strings : DbMigration
    {
        public override void Up()
        {
            // String() with no arguments sets no length limit and leaves each column nullable.
            AlterColumn("dbo.cour_course", "type", c => c.String());
            AlterColumn("dbo.cour_course", "level", c => c.String());
            AlterColumn("dbo.cour_course", "Event", c => c.String());
            AlterColumn("dbo.cour_course", "status", c => c.String());
            AlterColumn("dbo.cour_course", "expiryUnit", c => c.String());
        }
        
        public override void Down()
        {
            // Down runs in the reverse order of Up; expiryUnit returns to a nullable int while the
            // other four become non-nullable, so stored text or nulls must convert first.
            AlterColumn("dbo.cour_course", "expiryUnit", c => c.Int());
            AlterColumn("dbo.cour_course", "status", c => c.Int(nullable: false));
            AlterColumn("dbo.cour_course", "Event", c => c.Int(nullable: false));
            AlterColumn("dbo.cour_course", "level", c => c.Int(nullable: false));
            AlterColumn("dbo.cour_course", "type", c => c.Int(nullable: false));
        }
    }
}
