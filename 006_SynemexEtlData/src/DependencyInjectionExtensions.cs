/*
 * Registers the ETL data layer in a Microsoft dependency injection container. AddEtlData checks
 * the data warehouse connection string, stores it in an EtlConfiguration singleton, and maps each
 * data interface to its service class. Several service classes sit behind many interfaces, for
 * example ProgressTrackerDataService behind ten, and every registration is a singleton. Callers
 * resolve the narrow interface they need, such as ICreateData<TrainingRecord>, rather than the
 * concrete class.
 */
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using Synemex.Etl.Data.Services;
using Synemex.Etl.Data.Services.Contracts;
using Microsoft.Extensions.DependencyInjection;
using Synemex.Events.Core.Models;

namespace Synemex.Etl.Data
{
    public static class DependencyInjectionExtensions
    {
        /// <summary>
        /// Needs a non-empty connection string; a whitespace-only string passes the check and is
        /// stored as given.
        /// </summary>
        public static IServiceCollection AddEtlData(this IServiceCollection services, string dwConnectionString)
        {
            // Passing the parameter name as the only argument makes it the exception message and
            // leaves ParamName null.
            if (string.IsNullOrEmpty(dwConnectionString))
                throw new ArgumentException(nameof(dwConnectionString));

            // Registered as a ready-made instance, so every service that takes EtlConfiguration
            // shares this one object. MaxNumberFailedAttempts keeps its initializer value of 5
            // because nothing here sets it.
            services.AddSingleton(new EtlConfiguration {ConnectionString = dwConnectionString});

            // Each registration keys its own singleton, so a class listed under several interfaces
            // is built once per interface, not once overall. State held in one instance is not
            // seen through another interface.
            services.AddSingleton<ICreateData<Framework>, FrameworkDataService>();
            services.AddSingleton<ICreateData<FormResponse>, FormResponseDataService>();
            services.AddSingleton<ICreateData<FormTemplate>, FormTemplateVersionDataService>();
            // FormResponseDataService also serves ICreateData<FormResponse> above, so resolving
            // the two interfaces yields two separate objects.
            services.AddSingleton<IHandleFormResponses, FormResponseDataService>();

            services.AddSingleton<IHandleTimesheet, TimesheetDataService>();

            services.AddSingleton<IInternalTenantHandler, InternalTenantHandler>();
            services.AddSingleton<IMyProgressExtractService, MyProgressExtractService>();

            // TrainingRecordDataService covers create, update and delete here plus bulk create
            // below, giving four instances in total.
            services.AddSingleton<ICreateData<TrainingRecord>, TrainingRecordDataService>();
            services.AddSingleton<IUpdateData<TrainingRecord>, TrainingRecordDataService>();
            services.AddSingleton<IDeleteData<TrainingRecord>, TrainingRecordDataService>();
            services.AddSingleton<ICreateData<Apprenticeship>, ApprenticeshipsDataService>();
            services.AddSingleton<IDeleteData<Apprenticeship>, ApprenticeshipsDataService>();
            services.AddSingleton<IUpdateData<Apprenticeship>, ApprenticeshipsDataService>();
            services.AddSingleton<ICreateData<ApprenticeshipTrainingRecord>, ApprenticeshipTrainingRecordsDataService>();
            services.AddSingleton<IUpdateData<ApprenticeshipTrainingRecord>, ApprenticeshipTrainingRecordsDataService>();
            services.AddSingleton<IDeleteData<ApprenticeshipTrainingRecord>, ApprenticeshipTrainingRecordsDataService>();
            services.AddSingleton<ICreateBulkData<ApprenticeshipTrainingRecord>, ApprenticeshipTrainingRecordsDataService>();
            services.AddSingleton<ICreateBulkData<Apprenticeship>, ApprenticeshipsDataService>();
            services.AddSingleton<ICreateBulkData<TrainingRecord>, TrainingRecordDataService>();
            services.AddSingleton<IHandleOrganisationData, OrganisationDataService>();
            services.AddSingleton<IHandlePlacementData, PlacementDataService>();
            services.AddSingleton<ICreateData<OrganisationGroup>, OrganisationDataService>();
            services.AddSingleton<IUpdateData<OrganisationGroup>, OrganisationDataService>();
            services.AddSingleton<IDeleteData<OrganisationGroup>, OrganisationDataService>();
            services.AddSingleton<ICreateData<Placement>, PlacementDataService>();
            services.AddSingleton<IUpdateData<Placement>, PlacementDataService>();
            services.AddSingleton<IDeleteData<Placement>, PlacementDataService>();
            // The ten ProgressTrackerDataService registrations from here through
            // IHandleProgressTrackers each produce a separately constructed instance.
            services.AddSingleton<ICreateData<Mark>, ProgressTrackerDataService>();
            services.AddSingleton<ICreateData<Evidence>, ProgressTrackerDataService>();
            services.AddSingleton<ICreateData<Rubric>, ProgressTrackerDataService>();
            services.AddSingleton<IUpdateData<Rubric>, ProgressTrackerDataService>();
            services.AddSingleton<ICreateData<AssignedProgressTracker>, ProgressTrackerDataService>();
            services.AddSingleton<IUpdateData<AssignedProgressTracker>, ProgressTrackerDataService>();
            services.AddSingleton<ICreateData<Comment>, ProgressTrackerDataService>();
            services.AddSingleton<ICreateData<CommentChannel>, ProgressTrackerDataService>();
            services.AddSingleton<ICreateData<CommentChannelRole>, ProgressTrackerDataService>();
            services.AddSingleton<IHandleProgressTrackers, ProgressTrackerDataService>();
            services.AddSingleton<IHandleRoleData, RoleDataService>();
            services.AddSingleton<IHandleForms, FormDataService>();
            services.AddSingleton<ICreateData<Role>, RoleDataService>();
            services.AddSingleton<IDeleteData<Role>, RoleDataService>();
            services.AddSingleton<ICreateData<User>, UserDataService>();
            services.AddSingleton<IDeleteData<User>, UserDataService>();
            services.AddSingleton<IUpdateData<User>, UserDataService>();
            services.AddSingleton<IHandleUserData, UserDataService>();
            services.AddSingleton<ICreateData<GradingScheme>, GradingSchemeDataService>();
            services.AddSingleton<IUpdateData<GradingScheme>, GradingSchemeDataService>();
            services.AddSingleton<ICreateData<ProgressTrackerWorkflowDeployment>, ProgressTrackerWorkflowDeploymentDataService>();
            services.AddSingleton<IHandleWorkflowProgressData, ProgressTrackerWorkflowDeploymentDataService>();
            services.AddSingleton<IDatawarehouseDataService, DatawarehouseDataService>();
            services.AddSingleton<IDataQualityService, DataQualityService>();
            services.AddSingleton<ICreateData<UserLoginEvent>, UserLoginDataService>();
            // EpadEventModel is the only type registered through IUpsertData, so its service is
            // reached by that interface alone.
            services.AddSingleton<IUpsertData<EpadEventModel>, EpadDataService>();
            services.AddSingleton<ICreateData<TenantUserStatus>, TenantDataService>();
            // UserDataService gains a fifth registration here, after those for User creation,
            // deletion, update and IHandleUserData.
            services.AddSingleton<ICreateData<UserStatus>, UserDataService>();

            return services;
        }
    }
}
