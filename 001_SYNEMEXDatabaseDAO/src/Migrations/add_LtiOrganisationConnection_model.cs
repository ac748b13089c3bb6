/*
 * Creates ef_LtiOrganisationConnection, holding an organisation's LTI settings (consumer key, host
 * domain and URI, app key and secret) with created and modified times; Down drops the whole table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_LtiOrganisationConnection_model : DbMigration
    {
        public override void Up()
        {
            // identity: true lets the database generate the Guid Id; OrganisationId has no foreign
            // key here, so the database does not check that the organisation exists.
            CreateTable(
                "dbo.ef_LtiOrganisationConnection",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        LtiConsumerKey = c.Int(nullable: false),
                        LtiHostDomain = c.String(),
                        LtiHostUri = c.String(),
                        AppKey = c.String(),
                        AppSecret = c.String(),
                        CreatedTime = c.DateTime(nullable: false),
                        ModifiedTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_LtiOrganisationConnection");
        }
    }
}
