/*
 * Reshapes how users are tied to organisations. Up replaces two old join tables with new tables
 * keyed by OrganisationId and UserId that also carry audit columns, copying existing rows across
 * before dropping the old tables. Down rebuilds the old tables and copies the rows back. Both
 * directions run in the same order: drop the foreign keys and indexes on objects about to change,
 * create the target tables, move the data with raw SQL, then drop the source tables. Column
 * changes to ef_Invitation, ef_Organisation and ef_StructureUser happen in the same step.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SplitOrgUsersToMappingClass : DbMigration
    {
        /// <summary>
        /// Foreign keys and indexes on the old join tables are removed first so that those tables
        /// can be dropped once their rows have been copied.
        /// </summary>
        public override void Up()
        {
            DropForeignKey("dbo.ef_aspnet_UsersInOrganisations", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_aspnet_UsersInOrganisations", "Id", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_OrganisationAdministrators", "Organisation_Id", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_OrganisationAdministrators", "aspnet_Users_UserId", "dbo.aspnet_Users");
            // This index is on CreatedById and is removed before the column is renamed; it is
            // recreated on the new CreatedBy name further down.
            DropIndex("dbo.ef_Invitation", new[] { "CreatedById" });
            DropIndex("dbo.ef_aspnet_UsersInOrganisations", new[] { "UserId" });
            DropIndex("dbo.ef_aspnet_UsersInOrganisations", new[] { "Id" });
            DropIndex("dbo.ef_OrganisationAdministrators", new[] { "Organisation_Id" });
            DropIndex("dbo.ef_OrganisationAdministrators", new[] { "aspnet_Users_UserId" });
            RenameColumn(table: "dbo.ef_Invitation", name: "CreatedById", newName: "CreatedBy");
            // The composite primary key allows each organisation and user pair only once, and both
            // keys reference existing organisations and users.
            CreateTable(
                "dbo.ef_OrganisationAdministrator",
                c => new
                    {
                        OrganisationId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(),
                        CreatedBy = c.Guid(),
                        LastModified = c.DateTime(),
                        LastModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => new { t.OrganisationId, t.UserId })
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.OrganisationId)
                .Index(t => t.UserId);

            // Maps Organisation_Id to OrganisationId and aspnet_Users_UserId to UserId, sets
            // CreatedOn to the server's current time and CreatedBy to a fixed GUID, and leaves the
            // LastModified columns null. The old table's key was the same pair, so the copy cannot
            // hit duplicate keys.
            Sql(@"INSERT INTO ef_OrganisationAdministrator (OrganisationId, UserId, CreatedOn, CreatedBy)
                SELECT Organisation_Id, aspnet_Users_UserId, GETDATE(), '00000000-0000-0000-0000-000000000000'
                FROM ef_OrganisationAdministrators
                ");

            CreateTable(
                "dbo.ef_OrganisationUser",
                c => new
                {
                    OrganisationId = c.Guid(nullable: false),
                    UserId = c.Guid(nullable: false),
                    CreatedOn = c.DateTime(),
                    CreatedBy = c.Guid(),
                    LastModified = c.DateTime(),
                    LastModifiedBy = c.Guid(),
                })
                .PrimaryKey(t => new { t.OrganisationId, t.UserId })
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.OrganisationId)
                .Index(t => t.UserId);

            // The old Id column referenced ef_Organisation, so it feeds OrganisationId. The old
            // key (UserId, Id) is the same pair in a different order, so every row fits the new
            // primary key.
            Sql(@"INSERT INTO ef_OrganisationUser (OrganisationId, UserId, CreatedOn, CreatedBy)
                SELECT Id, UserId, GETDATE(), '00000000-0000-0000-0000-000000000000'
                FROM ef_aspnet_UsersInOrganisations
                ");

            AddColumn("dbo.ef_Invitation", "DeletedOn", c => c.DateTime());
            AddColumn("dbo.ef_Invitation", "DeletedBy", c => c.Guid());
            // Narrowing these string columns to 255 and 500 characters requires the existing
            // values to fit within those lengths.
            AlterColumn("dbo.ef_Organisation", "Email", c => c.String(maxLength: 255));
            AlterColumn("dbo.ef_Organisation", "LogoPath", c => c.String(maxLength: 500));
            // Invitation audit columns become nullable, which matches the optional audit columns
            // on the new tables.
            AlterColumn("dbo.ef_Invitation", "CreatedBy", c => c.Guid());
            AlterColumn("dbo.ef_Invitation", "CreatedOn", c => c.DateTime());
            CreateIndex("dbo.ef_Invitation", "CreatedBy");
            // The values in these ef_StructureUser columns are discarded and are not restored by
            // Down.
            DropColumn("dbo.ef_StructureUser", "LastModified");
            DropColumn("dbo.ef_StructureUser", "LastModifiedBy");
            // The old tables are dropped only after the inserts above have copied their rows.
            DropTable("dbo.ef_aspnet_UsersInOrganisations");
            DropTable("dbo.ef_OrganisationAdministrators");
        }
        
        /// <summary>
        /// The old tables are recreated first with only their primary keys. Their indexes and
        /// foreign keys are added at the very end, after the rows have been copied back and the new
        /// tables removed.
        /// </summary>
        public override void Down()
        {
            CreateTable(
                "dbo.ef_OrganisationAdministrators",
                c => new
                    {
                        Organisation_Id = c.Guid(nullable: false),
                        aspnet_Users_UserId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.Organisation_Id, t.aspnet_Users_UserId });
            
            CreateTable(
                "dbo.ef_aspnet_UsersInOrganisations",
                c => new
                    {
                        UserId = c.Guid(nullable: false),
                        Id = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.UserId, t.Id });
            
            AddColumn("dbo.ef_StructureUser", "LastModifiedBy", c => c.Guid());
            AddColumn("dbo.ef_StructureUser", "LastModified", c => c.DateTime());
            // The new tables' foreign keys and indexes must go before the tables themselves are
            // dropped below.
            DropForeignKey("dbo.ef_OrganisationAdministrator", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_OrganisationUser", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_OrganisationUser", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_OrganisationAdministrator", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_Invitation", new[] { "CreatedBy" });
            DropIndex("dbo.ef_OrganisationUser", new[] { "UserId" });
            DropIndex("dbo.ef_OrganisationUser", new[] { "OrganisationId" });
            DropIndex("dbo.ef_OrganisationAdministrator", new[] { "UserId" });
            DropIndex("dbo.ef_OrganisationAdministrator", new[] { "OrganisationId" });
            AlterColumn("dbo.ef_Invitation", "CreatedOn", c => c.DateTime(nullable: false));
            AlterColumn("dbo.ef_Invitation", "CreatedBy", c => c.Guid(nullable: false));
            AlterColumn("dbo.ef_Organisation", "LogoPath", c => c.String());
            AlterColumn("dbo.ef_Organisation", "Email", c => c.String());
            AlterColumn("dbo.ef_Organisation", "Description", c => c.String());
            AlterColumn("dbo.ef_Organisation", "Name", c => c.String());
            DropColumn("dbo.ef_Invitation", "DeletedBy");
            DropColumn("dbo.ef_Invitation", "DeletedOn");
            // OrganisationId goes back into the old Id column. Audit values in the new table have
            // no column to go to and are lost.
            Sql(@"INSERT INTO ef_aspnet_UsersInOrganisations (UserId, Id)
                SELECT UserId, OrganisationId
                FROM ef_OrganisationUser
                ");
            Sql(@"INSERT INTO ef_OrganisationAdministrators (Organisation_Id, aspnet_Users_UserId)
                SELECT OrganisationId, UserId
                FROM ef_OrganisationAdministrator
                ");
            // The new tables are dropped only after both copies above have read from them.
            DropTable("dbo.ef_OrganisationUser");
            DropTable("dbo.ef_OrganisationAdministrator");
            // The column is renamed back before the index on CreatedById is recreated a few lines
            // below.
            RenameColumn(table: "dbo.ef_Invitation", name: "CreatedBy", newName: "CreatedById");
            CreateIndex("dbo.ef_OrganisationAdministrators", "aspnet_Users_UserId");
            CreateIndex("dbo.ef_OrganisationAdministrators", "Organisation_Id");
            CreateIndex("dbo.ef_aspnet_UsersInOrganisations", "Id");
            CreateIndex("dbo.ef_aspnet_UsersInOrganisations", "UserId");
            CreateIndex("dbo.ef_Invitation", "CreatedById");
            // Foreign keys are restored last, once the old tables hold their copied rows.
            AddForeignKey("dbo.ef_OrganisationAdministrators", "aspnet_Users_UserId", "dbo.aspnet_Users", "UserId");
            AddForeignKey("dbo.ef_OrganisationAdministrators", "Organisation_Id", "dbo.ef_Organisation", "Id");
            AddForeignKey("dbo.ef_aspnet_UsersInOrganisations", "Id", "dbo.ef_Organisation", "Id");
            AddForeignKey("dbo.ef_aspnet_UsersInOrganisations", "UserId", "dbo.aspnet_Users", "UserId");
        }
    }
}
