/*
 * Switches dbo.cour_course.ExpiryLimit between nullable and required, so the column added by the
 * expiryLimit migration must already exist.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class nulablecourseex : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.cour_course", "ExpiryLimit", c => c.Boolean());
        }
        
        public override void Down()
        {
            // Reverting fails while any row holds null in this column.
            AlterColumn("dbo.cour_course", "ExpiryLimit", c => c.Boolean(nullable: false));
        }
    }
}
