/*
 * Entity Framework migration that adds a nullable Boolean Withdrawn column to
 * ef_AllocatedDeploymentAsssessment, so rows that already exist read null; Down drops the column.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class withdrawongroupEnd : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_AllocatedDeploymentAsssessment", "Withdrawn", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_AllocatedDeploymentAsssessment", "Withdrawn");
        }
    }
}
