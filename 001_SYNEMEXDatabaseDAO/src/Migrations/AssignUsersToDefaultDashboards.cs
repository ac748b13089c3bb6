namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class AssignUsersToDefaultDashboards : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AssignUsersToDefaultDashboards));
        
        string IMigrationMetadata.Id
        {
            get { return "201507131546435_AssignUsersToDefaultDashboards"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
           Sql(@"declare @synemexAdmin uniqueidentifier

set @synemexAdmin = (Select UserId From aspnet_Users where UserName = 'SYNEMEXAdmin')

IF NOT EXISTS(SELECT Id FROM ef_Dashboard WHERE AudienceType = 0 AND IsDefault = 1 AND DeletedBy IS NULL)

BEGIN

	--todo select sysadmin guid

	declare @defaultFacultyDashboardId uniqueidentifier

	Insert Into ef_Dashboard (AudienceType, Description, Name, OrganisationId, CreatedOn, CreatedBy, LastModified, LastModifiedBy, IsDefault)
	Values(0, 'Default Faculty Dashboard', 'Default Faculty', -1, GETDATE(), @synemexAdmin, GETDATE(), @synemexAdmin, 1)

	SET @defaultFacultyDashboardId = (SELECT Id FROM ef_Dashboard WHERE AudienceType = 0 AND IsDefault = 1 AND DeletedBy IS NULL)
	
	Insert Into ef_Widget (DashboardId, HighThreshold, LowThreshold, Position, WidgetType, CreatedOn, CreatedBy, EncourageOverCompletion, UseColourCoding) 
	Values (@defaultFacultyDashboardId, 1, 0, 0, 1, GETDATE(), @synemexAdmin, 0, 0)

	Insert Into ef_DashboardUser (DashboardId, UserId, CreatedOn, CreatedBy, LastModified, LastModifiedBy) 
	Select @defaultFacultyDashboardId, u.UserId, GETDATE(), @synemexAdmin, GETDATE(), @synemexAdmin From aspnet_Users u
	INNER JOIN aspnet_UsersInRoles uir ON uir.UserId = u.UserId
	INNER JOIN aspnet_Roles r ON uir.RoleId = r.RoleId
	WHERE r.RoleName IN ('Super-tutor', 'Tutor')

END

IF NOT EXISTS(SELECT Id FROM ef_Dashboard WHERE AudienceType = 1 AND IsDefault = 1 AND DeletedBy IS NULL)

BEGIN 

	declare @defaultStudentDashboardId uniqueidentifier

	Insert Into ef_Dashboard (AudienceType, Description, Name, OrganisationId, CreatedOn, CreatedBy, LastModified, LastModifiedBy, IsDefault)
	Values(1, 'Default Student Dashboard', 'Default Student', -1, GETDATE(), @synemexAdmin, GETDATE(), @synemexAdmin, 1)

	SET @defaultStudentDashboardId = (SELECT Id FROM ef_Dashboard WHERE AudienceType = 1 AND IsDefault = 1 AND DeletedBy IS NULL)
	
	Insert Into ef_Widget (DashboardId, HighThreshold, LowThreshold, Position, WidgetType, CreatedOn, CreatedBy, EncourageOverCompletion, UseColourCoding) 
	Values (@defaultStudentDashboardId, 1, 0, 0, 4, GETDATE(), @synemexAdmin, 0, 0)

	Insert Into ef_DashboardUser (DashboardId, UserId, CreatedOn, CreatedBy, LastModified, LastModifiedBy) 
	Select @defaultStudentDashboardId, u.UserId, GETDATE(), @synemexAdmin, GETDATE(), @synemexAdmin From aspnet_Users u
	INNER JOIN aspnet_UsersInRoles uir ON uir.UserId = u.UserId
	INNER JOIN aspnet_Roles r ON uir.RoleId = r.RoleId
	WHERE r.RoleName = 'Student'

END");
        }
        
        public override void Down()
        {
        }
    }
}
