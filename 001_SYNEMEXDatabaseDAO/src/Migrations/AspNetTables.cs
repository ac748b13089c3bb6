/*
 * Creates a set of aspnet_ database objects by running SQL scripts embedded in this assembly, and
 * drops the tables again on rollback. Up walks six lists of manifest resource names in a fixed
 * order: roles, schemas, tables, functions, stored procedures, then views. It hands each name to
 * RunSqlFromEmbbededResource, which reads the script text and queues it with Sql. Down never reads
 * the scripts. It uses Entity Framework operations to drop foreign keys, then indexes, then
 * tables, and relies on the conventional names Entity Framework derives for constraints and
 * indexes.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Reflection;
    using System.IO;

    public partial class AspNetTables : DbMigration
    {
        /// <summary>
        /// Role scripts, the first group Up runs. Each string is looked up among the assembly's
        /// manifest resource names, so it must match the embedded resource's name exactly,
        /// including case; a misspelled entry or a file that is not embedded leaves no stream to
        /// read and stops the migration.
        /// </summary>
        public List<string> Roles = new List<string>()
            {
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Membership_BasicAccess.Role.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Membership_FullAccess.Role.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Membership_ReportingAccess.Role.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Personalization_BasicAccess.Role.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Personalization_FullAccess.Role.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Personalization_ReportingAccess.Role.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Profile_BasicAccess.Role.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Profile_FullAccess.Role.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Profile_ReportingAccess.Role.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Roles_BasicAccess.Role.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Roles_FullAccess.Role.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_Roles_ReportingAccess.Role.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Roles.aspnet_WebEvent_FullAccess.Role.sql"
            };

        /// <summary>
        /// Schema scripts, run only after every role script has been queued. The thirteen entries
        /// mirror the thirteen in Roles one for one and in the same order, with Schemas and
        /// .Schema.sql in place of Roles and .Role.sql.
        /// </summary>
        public List<string> Schemas = new List<string>()
            {
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Membership_BasicAccess.Schema.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Membership_FullAccess.Schema.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Membership_ReportingAccess.Schema.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Personalization_BasicAccess.Schema.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Personalization_FullAccess.Schema.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Personalization_ReportingAccess.Schema.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Profile_BasicAccess.Schema.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Profile_FullAccess.Schema.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Profile_ReportingAccess.Schema.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Roles_BasicAccess.Schema.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Roles_FullAccess.Schema.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_Roles_ReportingAccess.Schema.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Schemas.aspnet_WebEvent_FullAccess.Schema.sql"
            };

        /// <summary>
        /// Table scripts in run order. Down drops foreign keys from aspnet_Users to
        /// aspnet_Applications and from aspnet_Membership to both of them, and every table here
        /// comes after each table Down shows it referring to (Applications, then Users, then
        /// Membership; Paths before both Personalization tables; Roles before UsersInRoles). Keep
        /// referenced tables ahead when adding entries.
        /// </summary>
        public List<string> Tables = new List<string>
            {
                @"SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_Applications.Table.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_Users.Table.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_Membership.Table.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_Paths.Table.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_PersonalizationAllUsers.Table.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_PersonalizationPerUser.Table.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_Profile.Table.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_Roles.Table.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_SchemaVersions.Table.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_UsersInRoles.Table.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Tables.dbo.aspnet_WebEvent_Events.Table.sql"
            };

        /// <summary>
        /// Empty, so its ForEach in Up does nothing; a script added here would run after all tables
        /// and before the stored procedures.
        /// </summary>
        public List<string> Functions = new List<string>();        

        /// <summary>
        /// Stored procedure scripts, queued after all tables and functions and before the views;
        /// within the list they run top to bottom.
        /// </summary>
        public List<string> Procs = new List<string>
            {
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_AnyDataInTables.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Applications_CreateApplication.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_CheckSchemaVersion.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_GetUtcDate.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_ChangePasswordQuestionAndAnswer.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_CreateUser.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_FindUsersByEmail.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_FindUsersByName.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetAllUsers.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetNumberOfUsersOnline.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetPassword.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetPasswordWithFormat.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetUserByEmail.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetUserByName.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_GetUserByUserId.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_ResetPassword.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_SetPassword.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_UnlockUser.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_UpdateUser.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Membership_UpdateUserInfo.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Paths_CreatePath.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAdministration_DeleteAllState.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAdministration_FindState.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAdministration_GetCountOfState.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAdministration_ResetSharedState.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAdministration_ResetUserState.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAllUsers_GetPageSettings.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAllUsers_ResetPageSettings.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationAllUsers_SetPageSettings.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationPerUser_GetPageSettings.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationPerUser_ResetPageSettings.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_PersonalizationPerUser_SetPageSettings.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Personalization_GetApplicationId.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_DeleteInactiveProfiles.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_DeleteProfiles.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_FindProfiles.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_GetNumberOfInactiveProfiles.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_GetProfiles.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_GetProperties.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Profile_SetProperties.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_RegisterSchemaVersion.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Roles_CreateRole.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Roles_DeleteRole.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Roles_GetAllRoles.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Roles_RoleExists.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Setup_RemoveAllRoleMembers.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Setup_RestorePermissions.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UnRegisterSchemaVersion.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UsersInRoles_AddUsersToRoles.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UsersInRoles_FindUsersInRole.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UsersInRoles_GetRolesForUser.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UsersInRoles_GetUsersInRoles.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UsersInRoles_IsUserInRole.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_UsersInRoles_RemoveUsersFromRoles.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Users_CreateUser.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_Users_DeleteUser.StoredProcedure.sql",                
                @"SYNEMEX.Database.DAO.Migrations.StoredProcedures.dbo.aspnet_WebEvent_LogEvent.StoredProcedure.sql"
            };

        /// <summary>
        /// View scripts, the last group Up runs, so every table, function and procedure script is
        /// already queued ahead of them.
        /// </summary>
        public List<string> Views = new List<string>
            {
                @"SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_Applications.View.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_MembershipUsers.View.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_Profiles.View.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_Roles.View.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_Users.View.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_UsersInRoles.View.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_WebPartState_Paths.View.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_WebPartState_Shared.View.sql",                
                @"SYNEMEX.Database.DAO.Migrations.Views.dbo.vw_aspnet_WebPartState_User.View.sql"
            };

        /// <summary>
        /// The six ForEach calls fix the order of the groups, and List.ForEach visits entries by
        /// index, so the SQL is queued in exactly the order the strings appear above. The lists are
        /// public instance fields, so any change made to them before Up is called changes what gets
        /// queued.
        /// </summary>
        public override void Up()
        {
            // Each name is passed in turn to RunSqlFromEmbbededResource; an exception for one name
            // propagates out of ForEach and ends Up before the remaining names and groups.
            Roles.ForEach(RunSqlFromEmbbededResource);
            Schemas.ForEach(RunSqlFromEmbbededResource);
            Tables.ForEach(RunSqlFromEmbbededResource);
            Functions.ForEach(RunSqlFromEmbbededResource);
            Procs.ForEach(RunSqlFromEmbbededResource);
            Views.ForEach(RunSqlFromEmbbededResource);
        }

        /// <summary>
        /// Loads one script and queues its whole text as a single SQL operation. Sql does not
        /// execute anything at this point; it adds the text to the migration's operations, which
        /// Entity Framework runs in order when the migration is applied, so errors inside the SQL
        /// itself surface then, not here.
        /// </summary>
        private void RunSqlFromEmbbededResource(string resourceName)
        {
            // GetExecutingAssembly is the assembly that contains this method, so the scripts must
            // be embedded in the same assembly as AspNetTables, not in the program that runs the
            // migrator.
            Assembly asm = Assembly.GetExecutingAssembly();

            // GetManifestResourceStream returns null when no resource has this exact name, and the
            // StreamReader constructor then throws ArgumentNullException. ReadToEnd takes the
            // whole file as one string, detecting the encoding from a byte order mark and
            // otherwise reading UTF-8; disposing the reader also closes the stream.
            using(Stream fileStream = asm.GetManifestResourceStream(resourceName))
                using(StreamReader fileReader = new StreamReader(fileStream))
                    Sql(fileReader.ReadToEnd());
        }

        /// <summary>
        /// Works in three passes: every foreign key first, then the indexes, then the tables.
        /// Dropping all the constraints before any table means no DropTable below is blocked by
        /// another table still pointing at it, so the table order need not follow the references.
        /// </summary>
        public override void Down()
        {
            // DropForeignKey takes the dependent table, its column and the principal table, and
            // Entity Framework builds the constraint name as FK_ plus dependent table, principal
            // table and columns joined by underscores; here that is
            // FK_dbo.aspnet_Membership_dbo.aspnet_Users_UserId. The constraints in the database
            // must carry exactly these names, or the drop fails.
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
            // aspnet_Applications is the principal for four of these keys, from aspnet_Roles,
            // aspnet_Paths, aspnet_Users and aspnet_Membership, and all four are gone once this
            // line has run.
            DropForeignKey("dbo.aspnet_Membership", "ApplicationId", "dbo.aspnet_Applications");
            // Index names are derived the same way, as IX_ plus the column names. The first index
            // here is IX_UserId.
            DropIndex("dbo.aspnet_UsersInRoles", new[] { "UserId" });
            DropIndex("dbo.aspnet_UsersInRoles", new[] { "RoleId" });
            DropIndex("dbo.aspnet_Roles", new[] { "ApplicationId" });
            DropIndex("dbo.aspnet_Profile", new[] { "UserId" });
            DropIndex("dbo.aspnet_PersonalizationAllUsers", new[] { "PathId" });
            DropIndex("dbo.aspnet_Paths", new[] { "ApplicationId" });
            DropIndex("dbo.aspnet_PersonalizationPerUser", new[] { "UserId" });
            DropIndex("dbo.aspnet_PersonalizationPerUser", new[] { "PathId" });
            DropIndex("dbo.aspnet_Users", new[] { "ApplicationId" });
            // aspnet_Membership has two single-column indexes, IX_ApplicationId and this one,
            // IX_UserId, so each takes its own DropIndex; one index over both columns would
            // instead be named IX_ApplicationId_UserId.
            DropIndex("dbo.aspnet_Membership", new[] { "ApplicationId" });
            DropIndex("dbo.aspnet_Membership", new[] { "UserId" });
            // Only tables remain. With every foreign key already dropped, none of these is blocked
            // by a reference, so aspnet_UsersInRoles could go before or after aspnet_Users and
            // aspnet_Roles.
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
            // Dropped last, the reverse of Tables, where aspnet_Applications is created first.
            DropTable("dbo.aspnet_Applications");
        }
    }
}
