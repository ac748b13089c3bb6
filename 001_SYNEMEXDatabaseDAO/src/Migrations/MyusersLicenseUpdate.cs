/*
 * Adds limit, counter, validity-period and external-reference columns to the user and organisation
 * licence tables, and removes them again on rollback. The Entity Framework migrator runs Up and
 * Down, and this class's IMigrationMetadata members supply its Id and target model; Down removes
 * exactly the twelve columns that Up adds.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MyusersLicenseUpdate : DbMigration
    {
        public override void Up()
        {
            // The three integer columns are required, while the two DateTime columns are nullable,
            // so a licence row may have no start or end date.
            AddColumn("dbo.ef_UserLicence", "MinValue", c => c.Int(nullable: false));
            AddColumn("dbo.ef_UserLicence", "MaxValue", c => c.Int(nullable: false));
            AddColumn("dbo.ef_UserLicence", "CurrentValue", c => c.Int(nullable: false));
            AddColumn("dbo.ef_UserLicence", "StartDate", c => c.DateTime());
            AddColumn("dbo.ef_UserLicence", "EndDate", c => c.DateTime());
            // ExternalId is limited to 255 characters and may be null.
            AddColumn("dbo.ef_UserLicence", "ExternalId", c => c.String(maxLength: 255));
            // The organisation table gets the same six columns with the same types, so both
            // licence tables share one shape.
            AddColumn("dbo.ef_OrganisationLicence", "MinValue", c => c.Int(nullable: false));
            AddColumn("dbo.ef_OrganisationLicence", "MaxValue", c => c.Int(nullable: false));
            AddColumn("dbo.ef_OrganisationLicence", "CurrentValue", c => c.Int(nullable: false));
            AddColumn("dbo.ef_OrganisationLicence", "StartDate", c => c.DateTime());
            AddColumn("dbo.ef_OrganisationLicence", "EndDate", c => c.DateTime());
            AddColumn("dbo.ef_OrganisationLicence", "ExternalId", c => c.String(maxLength: 255));
        }
        
        public override void Down()
        {
            // Columns are dropped in the reverse order of Up, organisation table first.
            DropColumn("dbo.ef_OrganisationLicence", "ExternalId");
            DropColumn("dbo.ef_OrganisationLicence", "EndDate");
            DropColumn("dbo.ef_OrganisationLicence", "StartDate");
            DropColumn("dbo.ef_OrganisationLicence", "CurrentValue");
            DropColumn("dbo.ef_OrganisationLicence", "MaxValue");
            DropColumn("dbo.ef_OrganisationLicence", "MinValue");
            DropColumn("dbo.ef_UserLicence", "ExternalId");
            DropColumn("dbo.ef_UserLicence", "EndDate");
            DropColumn("dbo.ef_UserLicence", "StartDate");
            DropColumn("dbo.ef_UserLicence", "CurrentValue");
            DropColumn("dbo.ef_UserLicence", "MaxValue");
            DropColumn("dbo.ef_UserLicence", "MinValue");
        }
    }
}
