/*
 * Adds a nullable Guid column named Group to dbo.ef_ResponseSearch on upgrade, and drops it again
 * on downgrade.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations {
    public partial class AddGroupEnhancedResponses : DbMigration {
        public override void Up() {
            AddColumn("dbo.ef_ResponseSearch", "Group", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_ResponseSearch", "Group");
        }
    }
}
