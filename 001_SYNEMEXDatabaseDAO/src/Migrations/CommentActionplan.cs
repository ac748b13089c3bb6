/*
 * Adds a nullable, unbounded text Comment column to ef_ActionPlanUser on Up, and drops it, with
 * its stored values, on Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CommentActionplan : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_ActionPlanUser", "Comment", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_ActionPlanUser", "Comment");
        }
    }
}
