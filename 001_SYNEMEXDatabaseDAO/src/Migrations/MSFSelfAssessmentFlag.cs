/*
 * Entity Framework migration that adds a required Boolean SelfAssessment column to ef_EmailInvite;
 * Down drops it, and the stored flags are lost.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class MSFSelfAssessmentFlag : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_EmailInvite", "SelfAssessment", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_EmailInvite", "SelfAssessment");
        }
    }
}
