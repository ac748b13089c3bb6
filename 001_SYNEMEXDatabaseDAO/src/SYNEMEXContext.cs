#pragma warning disable CS1591

namespace SYNEMEX.Database.DAO {
    using SYNEMEX.Database.DAO.Auditing;
    using SYNEMEX.Database.DAO.Components.AccessCode.Models.Mapping;
    using SYNEMEX.Database.DAO.Components.AccountSettings.Models;
    using SYNEMEX.Database.DAO.Components.AccountSettings.Mapping;
    using SYNEMEX.Database.DAO.Components.Activities.Models.Mapping;
    using SYNEMEX.Database.DAO.Components.ActivityLog.Models.Mapping;
    using SYNEMEX.Database.DAO.Components.Addresses.Models.Mapping;
    using SYNEMEX.Database.DAO.Components.aspnet_Tables.Models;
    using SYNEMEX.Database.DAO.Components.Application.Models.Mapping;
    using SYNEMEX.Database.DAO.Components.Assessment.Models;
    using SYNEMEX.Database.DAO.Components.Assessment.Models.Mapping;
    using SYNEMEX.Database.DAO.Components.AssessmentCategories.Models;
    using SYNEMEX.Database.DAO.Models.AssessmentCategories.Mapping;
    using SYNEMEX.Database.DAO.Components.Connections.Models.Mapping;
    using SYNEMEX.Database.DAO.Models.Users;
    using SYNEMEX.Database.DAO.Models.Users.Mapping;
    using System;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.Diagnostics;
    using System.Linq;

    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public partial class SYNEMEXContext : DbContext {

        private const string OrgIndentSql = @"
WITH organisations (id, name, description, logopath, email, enabled, parent, level, path)
AS
(
	SELECT o.Id as Id, o.name, o.description, o.logopath, o.email,o.enabled, cast(null as uniqueidentifier) as Parent, 0 AS LEVEL, CAST(o.name as nvarchar(max)) as path FROM
	ef_Organisation as o
	WHERE o.id = @rootId and ((@typeId is null) or (o.Type = @typeId))
	UNION ALL
	SELECT o.id, o.name, o.description, o.logopath, o.email, o.enabled, o.ParentId, Level + 1, CAST(o2.path as nvarchar(max)) + CAST(o.name as nvarchar(max)) as path
	FROM ef_Organisation as o
	INNER JOIN organisations as o2 on o.ParentId = o2.id and o.DeletedOn is null and ((@typeId is null) or (o.Type = @typeId))
)
SELECT id as Id, REPLICATE(@indentString, level*2) + name as Name, Description, Logopath, Email, Enabled from organisations
order by path
";

        /// <summary>
        /// Readonly, so it can only be assigned in a field initializer or a constructor, and it
        /// stays fixed for the context's lifetime. This declaration has no initializer, so the
        /// value is default(DateTime) unless a constructor sets it.
        /// </summary>
        public readonly DateTime InitialisationTime;

        /// <summary>
        /// Unlike most sets here, this property is not virtual, so a class derived from the context
        /// cannot override it.
        /// </summary>
        public IDbSet<Audit> Audits { get; set; }
        /// <summary>
        /// Like every ModelBuilderConfigurations_ method in this class, it is static and keeps no
        /// state. It touches only the builder passed in, so calling it twice on one builder would
        /// add a second AuditMap.
        /// </summary>
        private static void ModelBuilderConfigurations_Audits(DbModelBuilder modelBuilder) {
            modelBuilder.Configurations.Add(new AuditMap());
        }


        /// <summary>
        /// Access codes and their per-user assignments; both maps are added by the method that
        /// follows.
        /// </summary>
        public virtual IDbSet<Components.AccessCode.Models.AccessCode> AccessCodes { get; set; }
        public virtual IDbSet<Components.AccessCode.Models.UserAccessCode> UserAccessCodes { get; set; }
        private static void ModelBuilderConfigurations_AccessCode(DbModelBuilder modelBuilder) {
            modelBuilder.Configurations.Add(new AccessCodeMap());
            modelBuilder.Configurations.Add(new UserAccessCodeMap());
        }


        /// <summary>
        /// Account-setting sets, declared virtual so a derived context can substitute its own set
        /// implementations.
        /// </summary>
        public virtual IDbSet<Components.AccountSettings.Models.AccountStatus> AccountStatus { get; set; }
        public virtual IDbSet<Components.AccountSettings.Models.DisplayNames> DisplayNames { get; set; }
        public virtual IDbSet<Components.AccountSettings.Models.UserAccountDeletionAudit> UserAccountDeletionAudits { get; set; }
        public virtual IDbSet<Components.AccountSettings.Models.MentorAccountAdmin> MentorAccountAdmins { get; set; }
        private static void ModelBuilderConfigurations_AccountStatus(DbModelBuilder modelBuilder) {
            modelBuilder.Configurations.Add(new AccountStatusMap());
            modelBuilder.Configurations.Add(new AccountDeletionAuditMap());
            modelBuilder.Configurations.Add(new MentorAccountAdminMap());
        }


        /// <summary>
        /// Activity sets are non-virtual like Audits. Their three maps are added just below, one
        /// for each set.
        /// </summary>
        public IDbSet<Components.Activities.Models.Activity> Activity { get; set; }
        public IDbSet<Components.Activities.Models.ActivityUser> ActivityUser { get; set; }
        public IDbSet<Components.Activities.Models.ExternalActivity> ExternalActivity { get; set; }
        private static void ModelBuilderConfigurations_Activity(DbModelBuilder modelBuilder) {
            modelBuilder.Configurations.Add(new ActivityUserMap());
            modelBuilder.Configurations.Add(new ActivityMap());
            modelBuilder.Configurations.Add(new ExternalActivityMap());
        }


        /// <summary>
        /// Log and change-history sets. Each of these six sets has a mapping class of matching name
        /// added by the method below.
        /// </summary>
        public virtual IDbSet<Components.ActivityLog.Models.ActivityLog> ActivityLog { get; set; }
        public virtual IDbSet<Components.ActivityLog.Models.AllocatedDeploymentAsssessment> AllocatedDeploymentAsssessment { get; set; }
        public virtual IDbSet<Components.ActivityLog.Models.ActivityManagement> ActivityMangement { get; set; }
        public virtual IDbSet<Components.ActivityLog.Models.EmailLog> EmailLog { get; set; }
        public virtual IDbSet<Components.ActivityLog.Models.TrainingRecordChange> TrainingRecordChange { get; set; }
        public virtual IDbSet<Components.ActivityLog.Models.OwnerTrainingRecordChangeLog> OwnerTrainingRecordChangeLog { get; set; }

        private static void ModelBuilderConfigurations_ActivityLog(DbModelBuilder modelBuilder) {
            modelBuilder.Configurations.Add(new ActivityLogMap());
            modelBuilder.Configurations.Add(new AllocatedDeploymentAsssessmentMap());
            modelBuilder.Configurations.Add(new ActivityManagementMap());
            modelBuilder.Configurations.Add(new EmailLogMap());
            modelBuilder.Configurations.Add(new TrainingRecordChangeMap());
            modelBuilder.Configurations.Add(new OwnerTrainingRecordChangeLogMap());
        }


        /// <summary>
        /// Single address set with its own single-map registration method.
        /// </summary>
        public virtual IDbSet<Components.Addresses.Models.Address> Addresses { get; set; }
        private static void ModelBuilderConfigurations_Address(DbModelBuilder modelBuilder) {
            modelBuilder.Configurations.Add(new AddressMap());
        }


        /// <summary>
        /// Application instance, instance-feature and feature sets, non-virtual, with one map each
        /// added below.
        /// </summary>
        public IDbSet<Components.Application.Models.Instance> Instances { get; set; }
        public IDbSet<Components.Application.Models.InstanceFeature> InstanceFeatures { get; set; }
        public IDbSet<Components.Application.Models.Feature> Features { get; set; }
        private static void ModelBuilderConfigurations_Instances(DbModelBuilder modelBuilder) {
            modelBuilder.Configurations.Add(new InstanceMap());
            modelBuilder.Configurations.Add(new InstanceFeatureMap());
            modelBuilder.Configurations.Add(new FeatureMap());
        }


        /// <summary>
        /// Sets over the ASP.NET Membership provider tables, recognisable by the aspnet_ prefix.
        /// Each of these ten has a map of the same name added in ModelBuilderConfigurations_Users.
        /// </summary>
        public virtual IDbSet<aspnet_Applications> aspnet_Applications { get; set; }
        public virtual IDbSet<aspnet_Membership> aspnet_Membership { get; set; }
        public virtual IDbSet<aspnet_Paths> aspnet_Paths { get; set; }
        public virtual IDbSet<aspnet_PersonalizationAllUsers> aspnet_PersonalizationAllUsers { get; set; }
        public virtual IDbSet<aspnet_PersonalizationPerUser> aspnet_PersonalizationPerUser { get; set; }
        public virtual IDbSet<aspnet_Profile> aspnet_Profile { get; set; }
        public virtual IDbSet<aspnet_Roles> aspnet_Roles { get; set; }
        public virtual IDbSet<aspnet_SchemaVersions> aspnet_SchemaVersions { get; set; }
        public virtual IDbSet<aspnet_Users> aspnet_Users { get; set; }
        public virtual IDbSet<aspnet_WebEvent_Events> aspnet_WebEvent_Events { get; set; }

        public virtual IDbSet<tbl_assessmentTemplates> tbl_assessmentTemplates { get; set; }
        public virtual IDbSet<tbl_allocatedAssessments> tbl_allocatedAssessments { get; set; }

        /// <summary>
        /// Adds exactly ten maps, one for each aspnet_ set declared above.
        /// </summary>
        private static void ModelBuilderConfigurations_Users(DbModelBuilder modelBuilder) {
            modelBuilder.Configurations.Add(new aspnet_ApplicationsMap());
            modelBuilder.Configurations.Add(new aspnet_MembershipMap());
            modelBuilder.Configurations.Add(new aspnet_PathsMap());
            modelBuilder.Configurations.Add(new aspnet_PersonalizationAllUsersMap());
            modelBuilder.Configurations.Add(new aspnet_PersonalizationPerUserMap());
            modelBuilder.Configurations.Add(new aspnet_ProfileMap());
            modelBuilder.Configurations.Add(new aspnet_RolesMap());
            modelBuilder.Configurations.Add(new aspnet_SchemaVersionsMap());
            modelBuilder.Configurations.Add(new aspnet_UsersMap());
            modelBuilder.Configurations.Add(new aspnet_WebEvent_EventsMap());
        }


        /// <summary>
        /// Category sets from the AssessmentCategories component, with three maps added below.
        /// </summary>
        public virtual IDbSet<Components.AssessmentCategories.Models.Category> Categories { get; set; }
        public virtual IDbSet<Components.AssessmentCategories.Models.AssessmentCategory> AssessmentCategories { get; set; }
        public virtual IDbSet<Components.AssessmentCategories.Models.AllocatedAssessmentCategory> AllcoatedAssessmentCategories { get; set; }
        private static void ModelBuilderConfigurations_Categories(DbModelBuilder modelBuilder) {
            modelBuilder.Configurations.Add(new CategoryMap());
            modelBuilder.Configurations.Add(new AssessmentCategoryMap());
            modelBuilder.Configurations.Add(new AllocatedAssessmentCategoryMap());
        }


        /// <summary>
        /// Assessment-related sets from the Assessment models namespace. The method below adds
        /// seventeen maps, each named after one of these seventeen sets.
        /// </summary>
        public virtual IDbSet<EmailInvite> EmailInvite { get; set; }
        public virtual IDbSet<EmailInviteResponse> EmailInviteResponse { get; set; }
        public virtual IDbSet<EmailMeForLaterResponse> EmailMeForLaterResponse { get; set; }
        public virtual IDbSet<Withdrawn> Withdrawn { get; set; }
        public virtual IDbSet<ReDeployed> ReDeployed { get; set; }
        public virtual IDbSet<CompetencyAssessment> CompetencyAssessment { get; set; }
        public virtual IDbSet<FrameworkAllocatedAssessments> FrameworkAllocatedAssessments { get; set; }
        public virtual IDbSet<QuestionMarkingAudit> QuestionMarkingAudit { get; set; }
        public virtual IDbSet<ResponseMarkAudit> ResponseMarkAudit { get; set; }
        public virtual IDbSet<ResponseDeletion> ResponseDeletion { get; set; }
        public virtual IDbSet<AssessmentTemplateScoringBand> AssessmentTemplateScoringBands { get; set; }
        public virtual IDbSet<AllocatedAssessmentScoringBand> AllocatedAssessmentScoringBands { get; set; }
        public virtual IDbSet<AllocatedAssessmentRole> AllocatedAssessmentRoles { get; set; }
        public virtual IDbSet<EndOfAssessmentOption> EndOfAssessmentOptions { get; set; }
        public virtual IDbSet<TemplateForm> TemplateForms { get; set; }
        public virtual IDbSet<GradedResponse> GradedResponses { get; set; }
        public virtual IDbSet<TranslatedResponse> TranslatedResponses { get; set; }

        /// <summary>
        /// Every Add call creates a new map instance, so no configuration object is shared between
        /// builders or between context types.
        /// </summary>
        private static void ModelBuilderConfigurations_EmailInvite(DbModelBuilder modelBuilder) {
            modelBuilder.Configurations.Add(new EmailInviteMap());
            modelBuilder.Configurations.Add(new EmailInviteResponseMap());
            modelBuilder.Configurations.Add(new EmailMeForLaterResponseMap());
            modelBuilder.Configurations.Add(new WithdrawnMap());
            modelBuilder.Configurations.Add(new ReDeployedMap());
            modelBuilder.Configurations.Add(new CompetencyAssessmentMap());
            modelBuilder.Configurations.Add(new FrameworkAllocatedAssessmentsMap());
            modelBuilder.Configurations.Add(new QuestionMarkingAuditMap());
            modelBuilder.Configurations.Add(new ResponseMarkAuditMap());
            modelBuilder.Configurations.Add(new ResponseDeletionMap());
            modelBuilder.Configurations.Add(new AllocatedAssessmentScoringBandMap());
            modelBuilder.Configurations.Add(new AssessmentTemplateScoringBandMap());
            modelBuilder.Configurations.Add(new EndOfAssessmentOptionMap());
            modelBuilder.Configurations.Add(new TemplateFormMap());
            modelBuilder.Configurations.Add(new GradedResponseMap());
            modelBuilder.Configurations.Add(new TranslatedResponseMap());
            modelBuilder.Configurations.Add(new AllocatedAssessmentRoleMap());
        }


        /// <summary>
        /// Creates and disposes a short-lived context of its own, so the returned entity is not
        /// tracked by any live context. If lazy loading is enabled, navigation properties not yet
        /// loaded cannot be fetched after this returns.
        /// </summary>
        public static EndOfAssessmentOption GetEndOfAssessmentOptions(int allocatedAssessmentId) {
            // The using block disposes the context, and with it its connection, even when the
            // query throws.
            using(SYNEMEXContext context = new SYNEMEXContext()) {
                // Translates to a single filtered query on AllocatedAssessmentId and returns null
                // when no row matches. With several matches and no ordering, which row comes back
                // is up to the database.
                return context.EndOfAssessmentOptions.FirstOrDefault(d => d.AllocatedAssessmentId == allocatedAssessmentId);
            }
        }


        /// <summary>
        /// Connection and connection-user sets, non-virtual like the activity and application sets.
        /// </summary>
        public IDbSet<Components.Connections.Models.Connection> Connections { get; set; }
        public IDbSet<Components.Connections.Models.ConnectionUser> ConnectionUsers { get; set; }
    }
}
#pragma warning restore CS1591
