/*
 * Adds the ef_LtiOrganisationConnectionSyncHistory table through an Entity Framework migration and
 * removes it again on rollback. Up creates the table with a Guid key, a status and error code,
 * counters for synced, failed, removed and blocked records, and audit columns; Down drops the
 * whole table, so any stored history is lost.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_LtiOrganisationConnectionSyncHistory : DbMigration
    {
        /// <summary>
        /// Every column except Notes is declared non-null, so each insert must supply all counts,
        /// dates and user ids.
        /// </summary>
        public override void Up()
        {
            // Passing identity: true on the Guid key has the database generate Id values.
            CreateTable(
                "dbo.ef_LtiOrganisationConnectionSyncHistory",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        LtiOrganisationConnectionId = c.Guid(nullable: false),
                        Status = c.Int(nullable: false),
                        ErrorCode = c.Int(nullable: false),
                        RecordsSynced = c.Int(nullable: false),
                        RecordsFailed = c.Int(nullable: false),
                        RecordsRemoved = c.Int(nullable: false),
                        RecordsBlocked = c.Int(nullable: false),
                        Notes = c.String(),
                        StartDate = c.DateTime(nullable: false),
                        InitiatorUserId = c.Guid(nullable: false),
                        LastModifiedDate = c.DateTime(nullable: false),
                        LastModifiedUserId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        CreatedUserId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Removes the table together with all its rows; nothing is copied out first.
            DropTable("dbo.ef_LtiOrganisationConnectionSyncHistory");
        }
    }
}
