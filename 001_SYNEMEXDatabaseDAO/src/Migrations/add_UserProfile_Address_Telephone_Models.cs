/*
 * Defines an Entity Framework 6 migration whose Up creates the ef_UserProfile, ef_Address and
 * ef_Telephone tables with their keys and indexes, and whose Down removes them in reverse
 * dependency order. Address and telephone rows each point to a profile through two nullable Guid
 * columns, ProfileId and UserProfile_Id, and both are constrained to ef_UserProfile.Id. A profile
 * references dbo.aspnet_Users through a required UserId, so that table must already exist when Up
 * runs.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_UserProfile_Address_Telephone_Models : DbMigration
    {
        /// <summary>
        /// Each CreateTable chains PrimaryKey, ForeignKey and Index on the same table, so every
        /// foreign key column added here also gets its own index.
        /// </summary>
        public override void Up()
        {
            // The profile table is created first because the foreign keys on the next two tables
            // reference its Id. UserId is not nullable, so every profile row must match an
            // existing aspnet_Users row. With identity set on a Guid key, the database generates
            // the Id on insert.
            CreateTable(
                "dbo.ef_UserProfile",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AuthenticatedUserName = c.String(maxLength: 20),
                        UserId = c.Guid(nullable: false),
                        FirstName = c.String(nullable: false, maxLength: 100),
                        LastName = c.String(nullable: false, maxLength: 100),
                        UserOfAge = c.Int(),
                        DateOfBirth = c.DateTime(),
                        TitleId = c.Int(nullable: false),
                        CompanyName = c.String(maxLength: 100),
                        GeneralNotes = c.String(maxLength: 100),
                        ComplainingNotes = c.String(maxLength: 20),
                        PreventedMark = c.Boolean(nullable: false),
                        CreatedOn = c.DateTime(),
                        CreatorId = c.Guid(),
                        ModifiedOn = c.DateTime(),
                        ModifierId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.UserId);
            
            // Only Address1 is required among the address text columns. ProfileId and
            // UserProfile_Id are nullable, so an address can be stored without any profile link.
            CreateTable(
                "dbo.ef_Address",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Address1 = c.String(nullable: false, maxLength: 200),
                        Address2 = c.String(maxLength: 200),
                        Street = c.String(maxLength: 200),
                        Village = c.String(maxLength: 200),
                        District = c.String(maxLength: 200),
                        Province = c.String(maxLength: 200),
                        ZipCode = c.String(maxLength: 100),
                        DefaultFlag = c.Int(nullable: false),
                        PreventMark = c.Boolean(nullable: false),
                        ProfileId = c.Guid(),
                        CreatedOn = c.DateTime(),
                        CreatorId = c.Guid(),
                        ModifiedOn = c.DateTime(),
                        ModifierId = c.Guid(),
                        UserProfile_Id = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_UserProfile", t => t.ProfileId)
                .ForeignKey("dbo.ef_UserProfile", t => t.UserProfile_Id)
                .Index(t => t.ProfileId)
                .Index(t => t.UserProfile_Id);
            
            // Here DefaultFlag is a bit column, while in ef_Address it is an int. Number is
            // required and limited to 100 characters.
            CreateTable(
                "dbo.ef_Telephone",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Number = c.String(nullable: false, maxLength: 100),
                        TelephoneTypeIndex = c.Int(nullable: false),
                        DefaultFlag = c.Boolean(nullable: false),
                        ProfileId = c.Guid(),
                        CreatedOn = c.DateTime(),
                        CreatorId = c.Guid(),
                        ModifiedOn = c.DateTime(),
                        ModifierId = c.Guid(),
                        UserProfile_Id = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_UserProfile", t => t.ProfileId)
                .ForeignKey("dbo.ef_UserProfile", t => t.UserProfile_Id)
                .Index(t => t.ProfileId)
                .Index(t => t.UserProfile_Id);
        }
        
        /// <summary>
        /// Foreign keys are dropped first. The profile table is still referenced by constraints on
        /// the other tables until then, so it could not be removed earlier.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.ef_UserProfile", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_Telephone", "UserProfile_Id", "dbo.ef_UserProfile");
            DropForeignKey("dbo.ef_Telephone", "ProfileId", "dbo.ef_UserProfile");
            DropForeignKey("dbo.ef_Address", "UserProfile_Id", "dbo.ef_UserProfile");
            DropForeignKey("dbo.ef_Address", "ProfileId", "dbo.ef_UserProfile");
            DropIndex("dbo.ef_Telephone", new[] { "UserProfile_Id" });
            DropIndex("dbo.ef_Telephone", new[] { "ProfileId" });
            DropIndex("dbo.ef_Address", new[] { "UserProfile_Id" });
            DropIndex("dbo.ef_Address", new[] { "ProfileId" });
            DropIndex("dbo.ef_UserProfile", new[] { "UserId" });
            // Both child tables are removed before ef_UserProfile, the table they depended on.
            DropTable("dbo.ef_Telephone");
            DropTable("dbo.ef_Address");
            DropTable("dbo.ef_UserProfile");
        }
    }
}
