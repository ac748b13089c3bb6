/*
 * Turns the application-object link table into a user link table and adds template and audit
 * columns. It also ties the user and organisation Id columns to aspnet_Users and ef_Organisation
 * through indexes and foreign keys. Up and Down are built from EF schema operations, and Down
 * undoes Up's steps in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LinkMyUsersAndUsers : DbMigration
    {
        /// <summary>
        /// Operations run in the order written, so each later step must name tables and columns by
        /// the names that earlier steps gave them.
        /// </summary>
        public override void Up()
        {
            // Once the table is renamed, every later operation on it, including the ObjectId
            // rename, must use ef_ApplicationUser.
            RenameTable(name: "dbo.ef_ApplicationObject", newName: "ef_ApplicationUser");
            AddColumn("dbo.ef_ApplicationTemplate", "ForgottenEmailTemplate", c => c.String());
            AddColumn("dbo.ef_ApplicationTemplate", "PasswordResetEmailTemplate", c => c.String());
            RenameColumn(table: "dbo.ef_ApplicationUser", name: "ObjectId", newName: "UserId");
            // These four audit columns pass no nullable argument, so EF adds them as nullable and
            // existing ef_FeatureAttribute rows simply hold NULL.
            AddColumn("dbo.ef_FeatureAttribute", "CreatedBy", c => c.Guid());
            AddColumn("dbo.ef_FeatureAttribute", "LastModifiedBy", c => c.Guid());
            AddColumn("dbo.ef_FeatureAttribute", "DeletedOn", c => c.DateTime());
            AddColumn("dbo.ef_FeatureAttribute", "DeletedBy", c => c.Guid());
            // Each index covers the column that one of the foreign keys below points from, which
            // is why the indexes are created first.
            CreateIndex("dbo.ef_AcceptedAgreement", "UserId");
            CreateIndex("dbo.ef_ApplicationUser", "UserId");
            CreateIndex("dbo.ef_OrganisationApplicationConfiguration", "OrganisationId");
            CreateIndex("dbo.ef_OrganisationLicence", "OrganisationId");
            CreateIndex("dbo.ef_UserLicence", "UserId");
            // Adding a key fails if any existing row holds a UserId or OrganisationId that is
            // absent from the referenced table. The ef_ApplicationUser rows copied by
            // DeleteOldVersion came only through its join on aspnet_Users.
            AddForeignKey("dbo.ef_AcceptedAgreement", "UserId", "dbo.aspnet_Users", "UserId");
            AddForeignKey("dbo.ef_ApplicationUser", "UserId", "dbo.aspnet_Users", "UserId");
            AddForeignKey("dbo.ef_OrganisationApplicationConfiguration", "OrganisationId", "dbo.ef_Organisation", "Id");
            AddForeignKey("dbo.ef_OrganisationLicence", "OrganisationId", "dbo.ef_Organisation", "Id");
            AddForeignKey("dbo.ef_OrganisationValidEmailDomain", "OrganisationId", "dbo.ef_Organisation", "Id");
            AddForeignKey("dbo.ef_UserLicence", "UserId", "dbo.aspnet_Users", "UserId");
            // Dropping these six columns discards their values. Down re-adds the columns but
            // cannot bring the data back.
            DropColumn("dbo.ef_ApplicationTemplate", "Author");
            DropColumn("dbo.ef_ApplicationTemplate", "Created");
            DropColumn("dbo.ef_ApplicationTemplate", "Updated");
            DropColumn("dbo.ef_FeatureTemplate", "Author");
            DropColumn("dbo.ef_FeatureTemplate", "Created");
            DropColumn("dbo.ef_FeatureTemplate", "Updated");
        }
        
        /// <summary>
        /// Mirrors Up backwards: the foreign keys go before the indexes under them. The rename back
        /// to ObjectId runs while the table is still called ef_ApplicationUser.
        /// </summary>
        public override void Down()
        {
            // The re-added columns are declared non-nullable, unlike the nullable columns that Up
            // adds.
            AddColumn("dbo.ef_FeatureTemplate", "Updated", c => c.DateTime(nullable: false));
            AddColumn("dbo.ef_FeatureTemplate", "Created", c => c.DateTime(nullable: false));
            AddColumn("dbo.ef_FeatureTemplate", "Author", c => c.Guid(nullable: false));
            AddColumn("dbo.ef_ApplicationTemplate", "Updated", c => c.DateTime(nullable: false));
            AddColumn("dbo.ef_ApplicationTemplate", "Created", c => c.DateTime(nullable: false));
            AddColumn("dbo.ef_ApplicationTemplate", "Author", c => c.Guid(nullable: false));
            DropForeignKey("dbo.ef_UserLicence", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_OrganisationValidEmailDomain", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_OrganisationLicence", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_OrganisationApplicationConfiguration", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_ApplicationUser", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_AcceptedAgreement", "UserId", "dbo.aspnet_Users");
            DropIndex("dbo.ef_UserLicence", new[] { "UserId" });
            DropIndex("dbo.ef_OrganisationLicence", new[] { "OrganisationId" });
            DropIndex("dbo.ef_OrganisationApplicationConfiguration", new[] { "OrganisationId" });
            DropIndex("dbo.ef_ApplicationUser", new[] { "UserId" });
            DropIndex("dbo.ef_AcceptedAgreement", new[] { "UserId" });
            DropColumn("dbo.ef_FeatureAttribute", "DeletedBy");
            DropColumn("dbo.ef_FeatureAttribute", "DeletedOn");
            DropColumn("dbo.ef_FeatureAttribute", "LastModifiedBy");
            DropColumn("dbo.ef_FeatureAttribute", "CreatedBy");
            RenameColumn(table: "dbo.ef_ApplicationUser", name: "UserId", newName: "ObjectId");
            DropColumn("dbo.ef_ApplicationTemplate", "PasswordResetEmailTemplate");
            DropColumn("dbo.ef_ApplicationTemplate", "ForgottenEmailTemplate");
            // This runs last because the column rename above still addresses the table as
            // ef_ApplicationUser.
            RenameTable(name: "dbo.ef_ApplicationUser", newName: "ef_ApplicationObject");
        }
    }
}
