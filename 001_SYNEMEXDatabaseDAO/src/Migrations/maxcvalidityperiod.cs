/*
 * Entity Framework migration that adds the columns maxExpiryUnit and maxExpiryValue to
 * dbo.cour_course, and Down drops both in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class maxcvalidityperiod : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.cour_course", "maxExpiryUnit", c => c.String());
            // Unlike maxExpiryUnit, which is a nullable string, this integer column is declared
            // non-nullable.
            AddColumn("dbo.cour_course", "maxExpiryValue", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.cour_course", "maxExpiryValue");
            DropColumn("dbo.cour_course", "maxExpiryUnit");
        }
    }
}
