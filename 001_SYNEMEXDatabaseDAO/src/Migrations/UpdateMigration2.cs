/*
 * Adds a required Guid UserId column and a nullable DateActioned column to dbo.ef_Withdrawn, and
 * Down removes both.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class UpdateMigration2 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Withdrawn", "UserId", c => c.Guid(nullable: false));
            AddColumn("dbo.ef_Withdrawn", "DateActioned", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Drops the columns in the reverse of Up's order.
            DropColumn("dbo.ef_Withdrawn", "DateActioned");
            DropColumn("dbo.ef_Withdrawn", "UserId");
        }
    }
}
