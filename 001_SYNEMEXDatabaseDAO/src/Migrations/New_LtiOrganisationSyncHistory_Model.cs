/*
 * Creates the ef_LtiOrganisationConnectionSyncHistory table on Up and drops it on Down. Each row
 * holds a Guid Id, the related connection's Guid, six required user counters, a free-text message
 * and nullable audit fields.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class New_LtiOrganisationSyncHistory_Model : DbMigration
    {
        public override void Up()
        {
            // The counters and both Guids are non-nullable, so inserts must supply them. Message
            // and the created, modified and deleted stamps may be left null.
            CreateTable(
                "dbo.ef_LtiOrganisationConnectionSyncHistory",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        LtiOrganisationConnectionId = c.Guid(nullable: false),
                        TotalRecords = c.Int(nullable: false),
                        AddedUsers = c.Int(nullable: false),
                        UpdatedUsers = c.Int(nullable: false),
                        DeletedUsers = c.Int(nullable: false),
                        ErroredUsers = c.Int(nullable: false),
                        SkippedUsers = c.Int(nullable: false),
                        Message = c.String(),
                        CreatedTime = c.DateTime(),
                        CreatedBy = c.Guid(),
                        ModifiedTime = c.DateTime(),
                        ModifiedBy = c.Guid(),
                        DeletedTime = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Dropping the table discards every stored history row.
            DropTable("dbo.ef_LtiOrganisationConnectionSyncHistory");
        }
    }
}
