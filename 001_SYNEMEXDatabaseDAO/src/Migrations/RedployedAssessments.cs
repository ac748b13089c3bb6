/*
 * Creates the ef_ReDeployed table on upgrade and drops it on downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class RedployedAssessments : DbMigration
    {
        public override void Up()
        {
            // Status, ReDeployDate and UserId are required, and the database generates Id. The
            // deploy and withdrawn date and by columns accept NULL, so a row can be inserted
            // without them and updated later.
            CreateTable(
                "dbo.ef_ReDeployed",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Status = c.Int(nullable: false),
                        ReDeployDate = c.DateTime(nullable: false),
                        UserId = c.Guid(nullable: false),
                        DeployDate = c.DateTime(),
                        DeployedBy = c.Guid(),
                        WithdrawnDate = c.DateTime(),
                        WithdrawnBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Rolling back removes the table together with all its rows.
            DropTable("dbo.ef_ReDeployed");
        }
    }
}
