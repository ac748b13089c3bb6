/*
 * Applies an Entity Framework 6 schema change: Up creates an access-code table and a user-to-code
 * link table, then adds a nullable AccessCodeUserId column to the structure-user and
 * organisation-user tables. Down reverses it step by step. The migrations runner calls Up to apply
 * the change and Down to roll it back, so the two must stay exact mirrors: any table, key, index
 * or column added in Up needs a matching drop in Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddAccessCodes : DbMigration
    {
        public override void Up()
        {
            // Every column here except the key, the two dates and the two flags is nullable, so a
            // code can exist without being linked to an organisation or structure and without ever
            // having been used or deactivated. identity: true has the database generate the Guid
            // key.
            CreateTable(
                "dbo.ef_AccessCode",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        InvitationCode = c.String(),
                        ShortCode = c.String(),
                        LongCode = c.String(),
                        DateCreated = c.DateTime(nullable: false),
                        DateModified = c.DateTime(nullable: false),
                        IsProcessed = c.Boolean(nullable: false),
                        IsReserved = c.Boolean(nullable: false),
                        LinkedOrganisationId = c.Guid(),
                        LinkedStructureId = c.Guid(),
                        DateDeactivated = c.DateTime(),
                        DeactivatedByUserId = c.Guid(),
                        DateLastUsed = c.DateTime(),
                        LastUsedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.LinkedOrganisationId)
                .ForeignKey("dbo.ef_Structure", t => t.LinkedStructureId)
                .Index(t => t.LinkedStructureId)
                .Index(t => t.LinkedOrganisationId);
            
            // The primary key spans Id, UserId and AccessCodeId. The links to ef_OrganisationUser
            // and ef_StructureUser run through the three-part underscore columns, which match
            // those tables' three-column keys. OrganisationUserId and StructureUserId get no
            // constraint or index in this migration.
            CreateTable(
                "dbo.ef_UserAccessCode",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        UserId = c.Guid(nullable: false),
                        AccessCodeId = c.Guid(nullable: false),
                        OrganisationUserId = c.Guid(),
                        StructureUserId = c.Guid(),
                        DateLastUsed = c.DateTime(),
                        LastUsedByUserId = c.Guid(),
                        DateDeactivated = c.DateTime(),
                        DeactivatedByUserId = c.Guid(),
                        OrganisationUser_Id = c.Guid(),
                        OrganisationUser_OrganisationId = c.Guid(),
                        OrganisationUser_UserId = c.Guid(),
                        StructureUser_Id = c.Guid(),
                        StructureUser_StructureId = c.Guid(),
                        StructureUser_UserId = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.UserId, t.AccessCodeId })
                .ForeignKey("dbo.ef_AccessCode", t => t.AccessCodeId)
                .ForeignKey("dbo.ef_OrganisationUser", t => new { t.OrganisationUser_Id, t.OrganisationUser_OrganisationId, t.OrganisationUser_UserId })
                .ForeignKey("dbo.ef_StructureUser", t => new { t.StructureUser_Id, t.StructureUser_StructureId, t.StructureUser_UserId })
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.UserId)
                .Index(t => t.AccessCodeId)
                .Index(t => new { t.OrganisationUser_Id, t.OrganisationUser_OrganisationId, t.OrganisationUser_UserId })
                .Index(t => new { t.StructureUser_Id, t.StructureUser_StructureId, t.StructureUser_UserId });
            
            // No nullable flag is given, so the new columns allow nulls and existing rows receive
            // null instead of needing a default. Neither column gets a foreign key or index.
            AddColumn("dbo.ef_StructureUser", "AccessCodeUserId", c => c.Guid());
            AddColumn("dbo.ef_OrganisationUser", "AccessCodeUserId", c => c.Guid());
        }
        
        /// <summary>
        /// Foreign keys are dropped before their indexes and tables, because SQL Server refuses to
        /// drop a table or index that a constraint still depends on.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.ef_AccessCode", "LinkedStructureId", "dbo.ef_Structure");
            DropForeignKey("dbo.ef_UserAccessCode", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_UserAccessCode", new[] { "StructureUser_Id", "StructureUser_StructureId", "StructureUser_UserId" }, "dbo.ef_StructureUser");
            DropForeignKey("dbo.ef_UserAccessCode", new[] { "OrganisationUser_Id", "OrganisationUser_OrganisationId", "OrganisationUser_UserId" }, "dbo.ef_OrganisationUser");
            DropForeignKey("dbo.ef_UserAccessCode", "AccessCodeId", "dbo.ef_AccessCode");
            DropForeignKey("dbo.ef_AccessCode", "LinkedOrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_UserAccessCode", new[] { "StructureUser_Id", "StructureUser_StructureId", "StructureUser_UserId" });
            DropIndex("dbo.ef_UserAccessCode", new[] { "OrganisationUser_Id", "OrganisationUser_OrganisationId", "OrganisationUser_UserId" });
            DropIndex("dbo.ef_UserAccessCode", new[] { "AccessCodeId" });
            DropIndex("dbo.ef_UserAccessCode", new[] { "UserId" });
            DropIndex("dbo.ef_AccessCode", new[] { "LinkedOrganisationId" });
            DropIndex("dbo.ef_AccessCode", new[] { "LinkedStructureId" });
            DropColumn("dbo.ef_OrganisationUser", "AccessCodeUserId");
            DropColumn("dbo.ef_StructureUser", "AccessCodeUserId");
            // ef_UserAccessCode has to go before ef_AccessCode, since it held the reference to it.
            // With the foreign key already removed, the order no longer matters for the
            // constraint, but it keeps the drops in reverse order of creation.
            DropTable("dbo.ef_UserAccessCode");
            DropTable("dbo.ef_AccessCode");
        }
    }
}
