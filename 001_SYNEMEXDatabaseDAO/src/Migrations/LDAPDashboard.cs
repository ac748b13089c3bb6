/*
 * Adds a free-text LdapReference column to dbo.ef_Organisation and removes DashboardType from
 * dbo.ef_Dashboard; Down reverses both.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LDAPDashboard : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Organisation", "LdapReference", c => c.String());
            DropColumn("dbo.ef_Dashboard", "DashboardType");
        }
        
        public override void Down()
        {
            // DashboardType comes back as a required int, and values lost when Up dropped it are
            // not recovered.
            AddColumn("dbo.ef_Dashboard", "DashboardType", c => c.Int(nullable: false));
            DropColumn("dbo.ef_Organisation", "LdapReference");
        }
    }
}
