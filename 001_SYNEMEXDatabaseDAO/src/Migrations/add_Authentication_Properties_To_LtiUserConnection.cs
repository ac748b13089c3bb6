/*
 * Adds AuthenticationString and AuthenticationType columns to ef_LtiUserConnection; Down drops
 * them in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_Authentication_Properties_To_LtiUserConnection : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_LtiUserConnection", "AuthenticationString", c => c.String());
            // Unlike AuthenticationString, this int column is non-nullable, so every row, existing
            // ones included, must hold a value.
            AddColumn("dbo.ef_LtiUserConnection", "AuthenticationType", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_LtiUserConnection", "AuthenticationType");
            DropColumn("dbo.ef_LtiUserConnection", "AuthenticationString");
        }
    }
}
