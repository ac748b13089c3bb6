namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class AddAspnetTables : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(AddAspnetTables));

        public List<string> Roles = new List<string>
        {
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Membership_BasicAccess.Role.sql",
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Membership_FullAccess.Role.sql",
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Membership_ReportingAccess.Role.sql",
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Personalization_BasicAccess.Role.sql",
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Personalization_FullAccess.Role.sql",
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Personalization_ReportingAccess.Role.sql",
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Profile_BasicAccess.Role.sql",
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Profile_FullAccess.Role.sql",
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Profile_ReportingAccess.Role.sql",
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Roles_BasicAccess.Role.sql",
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Roles_FullAccess.Role.sql",
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Roles_ReportingAccess.Role.sql",
            "SYNEMEX.Database.DAO.Migrations.Roles.aspnet_WebEvent_FullAccess.Role.sql",
        };

        private void RunSqlFromEmbbededResource(string resourceName)
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();

            using (var stream = assembly.GetManifestResourceStream(resourceName))
            using (var stream2 = new System.IO.StreamReader(stream))
            {
                Sql(stream2.ReadToEnd());
            }
        }
        
        public override void Up()
        {
            Roles.ForEach(RunSqlFromEmbbededResource);

            Schemas.ForEach(RunSqlFromEmbbededResource);
            
            Tables.ForEach(RunSqlFromEmbbededResource);

            Functions.ForEach(RunSqlFromEmbbededResource);

            Procs.ForEach(RunSqlFromEmbbededResource);

            Views.ForEach(RunSqlFromEmbbededResource);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.aspnet_Membership", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.aspnet_UsersInRoles", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.aspnet_UsersInRoles", "RoleId", "dbo.aspnet_Roles");
            DropForeignKey("dbo.aspnet_Roles", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.aspnet_Profile", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.aspnet_PersonalizationPerUser", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.aspnet_PersonalizationPerUser", "PathId", "dbo.aspnet_Paths");
            DropForeignKey("dbo.aspnet_PersonalizationAllUsers", "PathId", "dbo.aspnet_Paths");
            DropForeignKey("dbo.aspnet_Paths", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.aspnet_Users", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.aspnet_Membership", "ApplicationId", "dbo.aspnet_Applications");
            DropIndex("dbo.aspnet_UsersInRoles", new[] { "UserId" });
            DropIndex("dbo.aspnet_UsersInRoles", new[] { "RoleId" });
            DropIndex("dbo.aspnet_Roles", new[] { "ApplicationId" });
            DropIndex("dbo.aspnet_Profile", new[] { "UserId" });
            DropIndex("dbo.aspnet_PersonalizationAllUsers", new[] { "PathId" });
            DropIndex("dbo.aspnet_Paths", new[] { "ApplicationId" });
            DropIndex("dbo.aspnet_PersonalizationPerUser", new[] { "UserId" });
            DropIndex("dbo.aspnet_PersonalizationPerUser", new[] { "PathId" });
            DropIndex("dbo.aspnet_Users", new[] { "ApplicationId" });
            DropIndex("dbo.aspnet_Membership", new[] { "ApplicationId" });
            DropIndex("dbo.aspnet_Membership", new[] { "UserId" });
            DropTable("dbo.aspnet_UsersInRoles");
            DropTable("dbo.aspnet_WebEvent_Events");
            DropTable("dbo.aspnet_SchemaVersions");
            DropTable("dbo.aspnet_Roles");
            DropTable("dbo.aspnet_Profile");
            DropTable("dbo.aspnet_PersonalizationAllUsers");
            DropTable("dbo.aspnet_Paths");
            DropTable("dbo.aspnet_PersonalizationPerUser");
            DropTable("dbo.aspnet_Users");
            DropTable("dbo.aspnet_Membership");
            DropTable("dbo.aspnet_Applications");
        }

        string IMigrationMetadata.Id
        {
            get { return "201412162105314_AddAspnetTables"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public List<string> Schemas = new List<string>
        {
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Membership_BasicAccess.Schema.sql",
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Membership_FullAccess.Schema.sql",
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Membership_ReportingAccess.Schema.sql",
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Personalization_BasicAccess.Schema.sql",
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Personalization_FullAccess.Schema.sql",
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Personalization_ReportingAccess.Schema.sql",
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Profile_BasicAccess.Schema.sql",
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Profile_FullAccess.Schema.sql",
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Profile_ReportingAccess.Schema.sql",
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Roles_BasicAccess.Schema.sql",
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Roles_FullAccess.Schema.sql",
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Roles_ReportingAccess.Schema.sql",
            "SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_WebEvent_FullAccess.Schema.sql",
        };

        public List<string> Tables = new List<string>
        {
            "SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_Applications.Table.sql",
            "SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_Users.Table.sql",
            "SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_Membership.Table.sql",
            "SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_Paths.Table.sql",
            "SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_PersonalizationAllUsers.Table.sql",
            "SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_PersonalizationPerUser.Table.sql",
            "SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_Profile.Table.sql",
            "SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_Roles.Table.sql",
            "SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_SchemaVersions.Table.sql",
            "SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_UsersInRoles.Table.sql",
            "SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_WebEvent_Events.Table.sql",
        };

        public List<string> Functions = new List<string>
        {
            
        };

        public List<string> Procs = new List<string>
        {
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_AnyDataInTables.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Applications_CreateApplication.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_CheckSchemaVersion.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_GetUtcDate.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_ChangePasswordQuestionAndAnswer.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_CreateUser.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_FindUsersByEmail.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_FindUsersByName.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetAllUsers.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetNumberOfUsersOnline.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetPassword.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetPasswordWithFormat.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetUserByEmail.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetUserByName.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetUserByUserId.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_ResetPassword.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_SetPassword.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_UnlockUser.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_UpdateUser.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_UpdateUserInfo.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Paths_CreatePath.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAdministration_DeleteAllState.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAdministration_FindState.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAdministration_GetCountOfState.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAdministration_ResetSharedState.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAdministration_ResetUserState.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAllUsers_GetPageSettings.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAllUsers_ResetPageSettings.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAllUsers_SetPageSettings.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationPerUser_GetPageSettings.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationPerUser_ResetPageSettings.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationPerUser_SetPageSettings.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Personalization_GetApplicationId.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_DeleteInactiveProfiles.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_DeleteProfiles.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_FindProfiles.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_GetNumberOfInactiveProfiles.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_GetProfiles.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_GetProperties.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_SetProperties.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_RegisterSchemaVersion.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Roles_CreateRole.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Roles_DeleteRole.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Roles_GetAllRoles.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Roles_RoleExists.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Setup_RemoveAllRoleMembers.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Setup_RestorePermissions.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UnRegisterSchemaVersion.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UsersInRoles_AddUsersToRoles.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UsersInRoles_FindUsersInRole.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UsersInRoles_GetRolesForUser.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UsersInRoles_GetUsersInRoles.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UsersInRoles_IsUserInRole.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UsersInRoles_RemoveUsersFromRoles.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Users_CreateUser.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Users_DeleteUser.StoredProcedure.sql",
            "SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_WebEvent_LogEvent.StoredProcedure.sql",
        };

        public List<string> Views = new List<string>
        {
            "SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_Applications.View.sql",
            "SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_MembershipUsers.View.sql",
            "SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_Profiles.View.sql",
            "SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_Roles.View.sql",
            "SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_Users.View.sql",
            "SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_UsersInRoles.View.sql",
            "SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_WebPartState_Paths.View.sql",
            "SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_WebPartState_Shared.View.sql",
            "SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_WebPartState_User.View.sql",
        };
    }
}
