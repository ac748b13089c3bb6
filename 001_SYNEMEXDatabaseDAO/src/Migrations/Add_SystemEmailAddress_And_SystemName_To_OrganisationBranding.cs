/*
 * Adds SystemName and SystemEmailAddress string columns to dbo.ef_OrganisationBranding on upgrade,
 * and drops both on downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_SystemEmailAddress_And_SystemName_To_OrganisationBranding : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_OrganisationBranding", "SystemName", c => c.String());
            AddColumn("dbo.ef_OrganisationBranding", "SystemEmailAddress", c => c.String());
        }
        
        public override void Down()
        {
            // Drops the columns in the reverse of the order Up added them, and any values stored
            // in them are lost.
            DropColumn("dbo.ef_OrganisationBranding", "SystemEmailAddress");
            DropColumn("dbo.ef_OrganisationBranding", "SystemName");
        }
    }
}
