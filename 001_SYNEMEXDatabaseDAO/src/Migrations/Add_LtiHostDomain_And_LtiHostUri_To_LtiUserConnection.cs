/*
 * Adds two nullable string columns, LtiHostDomain and LtiHostUri, to the ef_LtiUserConnection
 * table; Down removes them again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_LtiHostDomain_And_LtiHostUri_To_LtiUserConnection : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_LtiUserConnection", "LtiHostDomain", c => c.String());
            AddColumn("dbo.ef_LtiUserConnection", "LtiHostUri", c => c.String());
        }
        
        public override void Down()
        {
            // Columns are dropped in reverse order of Up, and any values stored in them are lost.
            DropColumn("dbo.ef_LtiUserConnection", "LtiHostUri");
            DropColumn("dbo.ef_LtiUserConnection", "LtiHostDomain");
        }
    }
}
