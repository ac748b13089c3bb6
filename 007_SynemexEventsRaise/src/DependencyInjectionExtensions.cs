/*
 * Registers with the Microsoft dependency injection container the services that read data changes
 * and the Service Bus publishers that raise events for them. AddEventRaise wires the change
 * readers: one shared IRecordChange, some fixed readers, and, for every configured customer
 * flagged to raise events, a set of readers bound to that customer's connection string and name.
 * AddEventRaiserAll and the narrower AddEventRaiser* methods each register one IRaiseChange<T>
 * singleton per event type, built lazily from the ServiceBusClient, a topic name, a feature name,
 * a logger and IFeatureManager. Each raiser method first calls AddServiceBus, which checks the
 * configuration section and registers the ServiceBusClient that the raiser factories later
 * resolve. Several service types are registered more than once, so consumers see every
 * registration only when they resolve an IEnumerable, while a single resolve returns the last one
 * added.
 */
using System;
using System.Linq;
using Azure.Core;
using Azure.Identity;
using Synemex.Etl.Data;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;
using Synemex.Events.Raise.Services;
using Microsoft.Extensions.Azure;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Azure.Messaging.ServiceBus;
using Microsoft.FeatureManagement;
using Synemex.Events.Core;
using Synemex.Events.Core.Epad;
using Synemex.Events.Core.TrainingAndApprenticeships;

namespace Synemex.Events.Raise;
  /// <summary>
  /// Holds only static extension methods and keeps no state between calls; every method returns the
  /// collection it was given, so calls can be chained.
  /// </summary>
  public static class DependencyInjectionExtensions
  {
      /// <summary>
      /// Registers change readers and importers from an already loaded DataloaderConfig.
      /// Registration order matters for types added more than once: for
      /// IGetChange&lt;UserOrganisationChange&gt;, an IEnumerable resolve yields the per-customer
      /// readers first and then the two fixed ones, while a single GetService returns
      /// MyUsersAdminOrganisationChangeService because it is added last.
      /// </summary>
      public static IServiceCollection AddEventRaise(this IServiceCollection services, DataloaderConfig dataloaderConfiguration)
      {
          // Checked before anything is registered, so a missing configuration fails at startup
          // instead of inside a factory at resolve time.
          if (dataloaderConfiguration == null) throw new ArgumentNullException(nameof(dataloaderConfiguration));

          // Registers the given instance itself, so anything resolving DataloaderConfig gets this
          // same object.
          services.AddSingleton(dataloaderConfiguration);

          // A single IRecordChange per provider; every per-customer factory below resolves it, so
          // all those readers record changes through the same instance.
          services.AddSingleton<IRecordChange, SqlServerDatabaseChangeService>();

          // Added before the loop, so with one or more flagged customers a single resolve of
          // IGetChange<UserChange> returns the last customer's reader; with no flagged customers
          // it returns this one.
          services.AddSingleton<IGetChange<UserChange>, MyUsersUserChangeService>();

          // Customers with IsRaiseEvents false get no readers. Each flagged customer adds six
          // factory registrations, so two flagged customers add twelve. The foreach variable is
          // fresh on each iteration, so each lambda keeps its own customer's connection string and
          // name rather than the last one's.
          foreach (var epadCustomer in dataloaderConfiguration.EpadCustomerConfig.EpadCustomers.Where(ec => ec.IsRaiseEvents))
          {
            // Factories run on first resolution, not here, and run once because they are
            // singletons. This constructor takes the logger before the connection string, unlike
            // the other readers in this loop, so keep that argument order when editing.
            services.AddSingleton<IGetChange<UserChange>>(serviceProvider => new MyProgressUserChangeService(
              serviceProvider.GetService<IRecordChange>(), serviceProvider.GetService<ILogger<MyProgressUserChangeService>>(),
              epadCustomer.MyProgressDatabaseConnectionString, epadCustomer.Name));

            // With two flagged customers this adds two separate OrganisationChange readers, one
            // per customer, each holding that customer's connection string and name.
            services.AddSingleton<IGetChange<OrganisationChange>>(serviceProvider => new MyProgressOrganisationChangeService(
              serviceProvider.GetService<IRecordChange>(), epadCustomer.MyProgressDatabaseConnectionString,
              serviceProvider.GetService<ILogger<MyProgressOrganisationChangeService>>(), epadCustomer.Name));

            services.AddSingleton<IGetChange<PlacementChange>>(serviceProvider => new MyProgressPlacementChangeService(
              serviceProvider.GetService<IRecordChange>(), epadCustomer.MyProgressDatabaseConnectionString,
              serviceProvider.GetService<ILogger<MyProgressPlacementChangeService>>(), epadCustomer.Name));

            // Form score readers come only from this loop; no fixed FormScoreChange reader is
            // registered, so with no flagged customers none exists.
            services.AddSingleton<IGetChange<FormScoreChange>>(serviceProvider => new MyProgressFormScoreChangeService(
              serviceProvider.GetService<IRecordChange>(), epadCustomer.MyProgressDatabaseConnectionString,
              serviceProvider.GetService<ILogger<MyProgressFormScoreChangeService>>(), epadCustomer.Name));

            services.AddSingleton<IGetChange<UserOrganisationChange>>(serviceProvider => new MyProgressUserOrganisationChangeService(
              serviceProvider.GetService<IRecordChange>(), epadCustomer.MyProgressDatabaseConnectionString,
              serviceProvider.GetService<ILogger<MyProgressUserOrganisationChangeService>>(), epadCustomer.Name));

            services.AddSingleton<IGetChange<UserRoleChange>>(serviceProvider => new MyProgressUserRoleChangeService(
              serviceProvider.GetService<IRecordChange>(), epadCustomer.MyProgressDatabaseConnectionString,
              serviceProvider.GetService<ILogger<MyProgressUserRoleChangeService>>(), epadCustomer.Name));
          }

          // Added after the loop, so a single resolve of IGetChange<OrganisationChange> returns
          // this reader even when customers have added their own.
          services.AddSingleton<IGetChange<OrganisationChange>, MyUsersOrganisationChangeService>();

          // First of two fixed UserOrganisationChange readers; both stay in the enumerable after
          // the per-customer ones.
          services.AddSingleton<IGetChange<UserOrganisationChange>, MyUsersUserOrganisationChangeService>();

          // Being the last registration for this type, it is what a single
          // GetService<IGetChange<UserOrganisationChange>> returns.
          services.AddSingleton<IGetChange<UserOrganisationChange>, MyUsersAdminOrganisationChangeService>();

          // The one RoleChange reader; it has no per-customer counterpart.
          services.AddSingleton<IGetChange<RoleChange>, MyRolesRoleChangeService>();

          // Added after the loop, so it wins a single resolve of IGetChange<UserRoleChange> over
          // the per-customer role readers.
          services.AddSingleton<IGetChange<UserRoleChange>, MyRolesUserRoleChangeService>();

          // Importers are singletons too, created once per provider on first resolve.
          services.AddSingleton<IUserOrgRoleImporterService, UserOrgRoleImporterService>();

          services.AddSingleton<IFormScoreImporterService, FormScoreImporterService>();

          return services;
      }

     /// <summary>
     /// Registers every event raiser, stamping the caller's application and service names onto each
     /// raiser's configuration. tokenCredential is passed straight to AddServiceBus, which supplies
     /// a default when it is null.
     /// </summary>
     public static IServiceCollection AddEventRaiserAll(this IServiceCollection services, IConfigurationSection eventsConfig, string applicationName, string serviceName,
              ServiceBusConfiguration serviceBusConfiguration = null
          , TokenCredential tokenCredential = null
      )
      {
          // If no configuration is passed, the topic names come from the events section bound
          // onto a new ServiceBusConfiguration.
          var bindEventsConfig = serviceBusConfiguration == null;
          // The parameter is replaced before any factory lambda is created, so every closure below
          // reads topic names from this instance.
          if (serviceBusConfiguration == null) serviceBusConfiguration = new ServiceBusConfiguration();

          // Runs before the bind: it throws when the section is missing or has no
          // FullyQualifiedNamespace, so the bind below only ever sees a section that exists.
          services.AddServiceBus(eventsConfig, tokenCredential);

          // Makes IFeatureManager resolvable for the factories below, each of which fetches it.
          services.AddFeatureManagement();

          // When no configuration was passed, the section is bound onto the instance whose topic
          // names are used below.
          if (bindEventsConfig) eventsConfig.Bind(serviceBusConfiguration);

          // The topic name is read from serviceBusConfiguration when this factory first runs, not
          // at registration, so changes made to a passed instance before the first resolve still
          // take effect. RoleEvent and UserRoleEvent are both given the feature name
          // RoleEventFeature.
          services.AddSingleton<IRaiseChange<RoleEvent>>(serviceProvider => new ServiceBusEventRaiserService<RoleEvent>(serviceProvider.GetService<ServiceBusClient>(),
            new EventRaiserServiceConfiguration(serviceBusConfiguration.RoleTopic, "RoleEventFeature")
            {
                ApplicationName = applicationName,
                ServiceName = serviceName
            },
            serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<RoleEvent>>>(),
            serviceProvider.GetService<IFeatureManager>()
          ));

          // Same feature name as the RoleEvent raiser above, but its own UserRoleTopic.
          services.AddSingleton<IRaiseChange<UserRoleEvent>>(serviceProvider => new ServiceBusEventRaiserService<UserRoleEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.UserRoleTopic, "RoleEventFeature")
              {
                  ApplicationName = applicationName,
                  ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<UserRoleEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

          // Four raisers in this method are given ProgressTrackerEventFeature: assigned tracker,
          // evidence, mark and, further down, rubric.
          services.AddSingleton<IRaiseChange<AssignedProgressTrackerEvent>>(serviceProvider => new ServiceBusEventRaiserService<AssignedProgressTrackerEvent>(serviceProvider.GetService<ServiceBusClient>(),
            new EventRaiserServiceConfiguration(serviceBusConfiguration.ProgressTrackerTopic, "ProgressTrackerEventFeature")
            {
                ApplicationName = applicationName,
                ServiceName = serviceName
            },
            serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<AssignedProgressTrackerEvent>>>(),
            serviceProvider.GetService<IFeatureManager>()
            ));

          // Evidence events go to EvidenceTopic under the same feature name as the assigned
          // tracker raiser.
          services.AddSingleton<IRaiseChange<ProgressTrackerEvidenceEvent>>(serviceProvider => new ServiceBusEventRaiserService<ProgressTrackerEvidenceEvent>(serviceProvider.GetService<ServiceBusClient>(),
            new EventRaiserServiceConfiguration(serviceBusConfiguration.EvidenceTopic, "ProgressTrackerEventFeature")
            {
                ApplicationName = applicationName,
                ServiceName = serviceName
            },
            serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<ProgressTrackerEvidenceEvent>>>(),
            serviceProvider.GetService<IFeatureManager>()
          ));

          // Mark events use MarkTopic with the shared progress tracker feature name.
          services.AddSingleton<IRaiseChange<ProgressTrackerMarkEvent>>(serviceProvider => new ServiceBusEventRaiserService<ProgressTrackerMarkEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.MarkTopic, "ProgressTrackerEventFeature")
              {
                  ApplicationName = applicationName,
                  ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<ProgressTrackerMarkEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

          // The workflow created and stage raisers share WorkflowEventFeature but publish to
          // different topics.
          services.AddSingleton<IRaiseChange<ProgressTrackerWorkflowDeploymentCreatedEvent>>(serviceProvider =>
              new ServiceBusEventRaiserService<ProgressTrackerWorkflowDeploymentCreatedEvent>(serviceProvider.GetService<ServiceBusClient>(),
                  new EventRaiserServiceConfiguration(serviceBusConfiguration.WorkflowDeploymentCreatedTopic, "WorkflowEventFeature")
                  {
                      ApplicationName = applicationName,
                      ServiceName = serviceName
                  },
                  serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<ProgressTrackerWorkflowDeploymentCreatedEvent>>>(),
                  serviceProvider.GetService<IFeatureManager>()
              ));

          // Stage events go to WorkflowProgressTopic, not a topic named after stages.
          services.AddSingleton<IRaiseChange<ProgressTrackerWorkflowDeploymentStageEvent>>(serviceProvider => new ServiceBusEventRaiserService<ProgressTrackerWorkflowDeploymentStageEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.WorkflowProgressTopic, "WorkflowEventFeature")
              {
                  ApplicationName = applicationName,
                  ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<ProgressTrackerWorkflowDeploymentStageEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

          // Form response and form template raisers are given different feature names:
          // FormResponseEventFeature here, PublishFormTemplateEventFeature below.
          services.AddSingleton<IRaiseChange<FormResponseSubmittedEvent>>(serviceProvider => new ServiceBusEventRaiserService<FormResponseSubmittedEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.FormResponseSubmittedTopic, "FormResponseEventFeature")
              {
                  ApplicationName = applicationName,
                  ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<FormResponseSubmittedEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

          // Also registered by AddEventRaiserFormsAndEpads; if both methods run, a single resolve
          // gets whichever registration came later.
          services.AddSingleton<IRaiseChange<FormTemplatePublishedEvent>>(serviceProvider => new ServiceBusEventRaiserService<FormTemplatePublishedEvent>(serviceProvider.GetService<ServiceBusClient>(),
            new EventRaiserServiceConfiguration(serviceBusConfiguration.FormTemplatePublishedTopic,
                  "PublishFormTemplateEventFeature")
            {
                ApplicationName = applicationName,
                ServiceName = serviceName
            },
            serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<FormTemplatePublishedEvent>>>(),
            serviceProvider.GetService<IFeatureManager>()
        ));

          // Also registered by AddEventRaiserFrameworks with the same topic and feature name but
          // different application and service names.
          services.AddSingleton<IRaiseChange<FrameworkPublishedEvent>>(serviceProvider => new ServiceBusEventRaiserService<FrameworkPublishedEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.FrameworkPublishedTopic, "FrameworkEventFeature")
              {
                  ApplicationName = applicationName,
                  ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<FrameworkPublishedEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

          // Only this method registers the grading scheme raiser.
          services.AddSingleton<IRaiseChange<GradingSchemeEvent>>(serviceProvider => new ServiceBusEventRaiserService<GradingSchemeEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.GradingSchemeTopic, "GradingSchemeEventFeature")
              {
                  ApplicationName = applicationName,
                  ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<GradingSchemeEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

          // Rubric events share ProgressTrackerEventFeature with the progress tracker raisers, as
          // in AddEventRaiserProgressTracker.
          services.AddSingleton<IRaiseChange<RubricEvent>>(serviceProvider => new ServiceBusEventRaiserService<RubricEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.RubricTopic, "ProgressTrackerEventFeature")
              {
                  ApplicationName = applicationName,
                  ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<RubricEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

          // The three training and apprenticeship raisers all get
          // TrainingAndApprenticeshipsEventFeature, matching AddEventRaiserApprenticeships.
          services.AddSingleton<IRaiseChange<ApprenticeshipRecordEvent>>(serviceProvider =>
              new ServiceBusEventRaiserService<ApprenticeshipRecordEvent>(serviceProvider.GetService<ServiceBusClient>(),
                  new EventRaiserServiceConfiguration(serviceBusConfiguration.ApprenticeshipRecordTopic, "TrainingAndApprenticeshipsEventFeature")
                  {
                      ApplicationName = applicationName,
                      ServiceName = serviceName
                  },
                  serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<ApprenticeshipRecordEvent>>>(),
                  serviceProvider.GetService<IFeatureManager>()
              ));

          // Uses ApprenticeshipTrainingRecordTopic, which is separate from the apprenticeship
          // record topic above.
          services.AddSingleton<IRaiseChange<ApprenticeshipTrainingRecordEvent>>(serviceProvider =>
              new ServiceBusEventRaiserService<ApprenticeshipTrainingRecordEvent>(serviceProvider.GetService<ServiceBusClient>(),
                  new EventRaiserServiceConfiguration(serviceBusConfiguration.ApprenticeshipTrainingRecordTopic, "TrainingAndApprenticeshipsEventFeature")
                  {
                      ApplicationName = applicationName,
                      ServiceName = serviceName
                  },
                  serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<ApprenticeshipTrainingRecordEvent>>>(),
                  serviceProvider.GetService<IFeatureManager>()
              ));

          // Third raiser under the shared training and apprenticeships feature name.
          services.AddSingleton<IRaiseChange<TrainingRecordEvent>>(serviceProvider => new ServiceBusEventRaiserService<TrainingRecordEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.TrainingRecordTopic, "TrainingAndApprenticeshipsEventFeature")
              {
                  ApplicationName = applicationName,
                  ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<TrainingRecordEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

          // Only this method registers the organisation, user and user-organisation raisers, and
          // all three get UsersAndOrgsEventFeature.
          services.AddSingleton<IRaiseChange<OrgEvent>>(serviceProvider => new ServiceBusEventRaiserService<OrgEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.OrganisationTopic, "UsersAndOrgsEventFeature")
              {
                  ApplicationName = applicationName,
                  ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<OrgEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

          // User events use UserTopic under the shared users and organisations feature name.
          services.AddSingleton<IRaiseChange<UserEvent>>(serviceProvider => new ServiceBusEventRaiserService<UserEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.UserTopic, "UsersAndOrgsEventFeature")
              {
                  ApplicationName = applicationName,
                  ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<UserEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

          // Also registered by AddEventRaiserFormsAndEpads with the same topic and feature name;
          // if both run, a single resolve returns the later registration.
          services.AddSingleton<IRaiseChange<EpadInstanceEvent>>(serviceProvider =>
              new ServiceBusEventRaiserService<EpadInstanceEvent>(serviceProvider.GetService<ServiceBusClient>(),
                  new EventRaiserServiceConfiguration(serviceBusConfiguration.EpadInstanceCreatedTopic,
                      "CreateEpadInstanceEventFeature")
                  {
                      ApplicationName = applicationName,
                      ServiceName = serviceName
                  },
                  serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<EpadInstanceEvent>>>(),
                  serviceProvider.GetService<IFeatureManager>()
              ));
          // Last of the three raisers that share UsersAndOrgsEventFeature.
          services.AddSingleton<IRaiseChange<UserOrgEvent>>(serviceProvider => new ServiceBusEventRaiserService<UserOrgEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.UserOrganisationTopic, "UsersAndOrgsEventFeature")
              {
                  ApplicationName = applicationName,
                  ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<UserOrgEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

          // Returns the same collection so further registrations can be chained.
          return services;
      }

    /// <summary>
    /// Registers the form response, epad instance and form template raisers under fixed application
    /// and service names. Topic names come from the passed configuration or, when none is passed,
    /// from a new ServiceBusConfiguration; in this method eventsConfig is read only by
    /// AddServiceBus.
    /// </summary>
    public static IServiceCollection AddEventRaiserFormsAndEpads(this IServiceCollection services,
        IConfigurationSection eventsConfig,
        ServiceBusConfiguration serviceBusConfiguration = null
        , TokenCredential tokenCredential = null

       )
    {
      // Replaced before the lambdas capture it, so they read topics from this instance.
      if (serviceBusConfiguration == null) serviceBusConfiguration = new ServiceBusConfiguration();

      services.AddServiceBus(eventsConfig, tokenCredential);

      services.AddFeatureManagement();

      // Fixed names instead of parameters, so every raiser this method adds carries the same
      // application and service names.
      string applicationName="MyProgress";

      string serviceName ="Forms";
      // Topic and feature name match the form response registration in AddEventRaiserAll; only the
      // application and service names differ.
      services.AddSingleton<IRaiseChange<FormResponseSubmittedEvent>>(serviceProvider => new ServiceBusEventRaiserService<FormResponseSubmittedEvent>(serviceProvider.GetService<ServiceBusClient>(),
        new EventRaiserServiceConfiguration(serviceBusConfiguration.FormResponseSubmittedTopic, "FormResponseEventFeature")
        {
          ApplicationName = applicationName,
          ServiceName = serviceName
        },
        serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<FormResponseSubmittedEvent>>>(),
        serviceProvider.GetService<IFeatureManager>()
        ));

        // Epad instance events are raised under the forms service name set above.
        services.AddSingleton<IRaiseChange<EpadInstanceEvent>>(serviceProvider =>
            new ServiceBusEventRaiserService<EpadInstanceEvent>(serviceProvider.GetService<ServiceBusClient>(),
                new EventRaiserServiceConfiguration(serviceBusConfiguration.EpadInstanceCreatedTopic, "CreateEpadInstanceEventFeature")
                {
                    ApplicationName = applicationName,
                    ServiceName = serviceName
                },
                serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<EpadInstanceEvent>>>(),
                serviceProvider.GetService<IFeatureManager>()
            ));

        // Last of the three raisers this method adds.
        services.AddSingleton<IRaiseChange<FormTemplatePublishedEvent>>(serviceProvider => new ServiceBusEventRaiserService<FormTemplatePublishedEvent>(serviceProvider.GetService<ServiceBusClient>(),
          new EventRaiserServiceConfiguration(serviceBusConfiguration.FormTemplatePublishedTopic, "PublishFormTemplateEventFeature")
          {
            ApplicationName = applicationName,
            ServiceName = serviceName
          },
          serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<FormTemplatePublishedEvent>>>(),
          serviceProvider.GetService<IFeatureManager>()
      ));

      return services;
    }
    /// <summary>
    /// Registers the three training and apprenticeship raisers under fixed application and service
    /// names and one shared feature name.
    /// </summary>
    public static IServiceCollection AddEventRaiserApprenticeships(this IServiceCollection services,
        IConfigurationSection eventsConfig,
        ServiceBusConfiguration serviceBusConfiguration = null
        , TokenCredential tokenCredential = null

    )
    {
      // Replaced before the lambdas below capture it, so topic names are read from this instance
      // when each factory runs.
      if (serviceBusConfiguration == null) serviceBusConfiguration = new ServiceBusConfiguration();

      services.AddServiceBus(eventsConfig, tokenCredential);

      services.AddFeatureManagement();

      string applicationName = "MyShowcase";

      string serviceName = "Apprenticeships";

      // One feature name for all three raisers, the same one AddEventRaiserAll gives these event
      // types.
      string feature="TrainingAndApprenticeshipsEventFeature";

      // Topic is read from serviceBusConfiguration when this singleton is first resolved.
      services.AddSingleton<IRaiseChange<ApprenticeshipRecordEvent>>(serviceProvider =>
          new ServiceBusEventRaiserService<ApprenticeshipRecordEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.ApprenticeshipRecordTopic, feature)
              {
                ApplicationName = applicationName,
                ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<ApprenticeshipRecordEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

      services.AddSingleton<IRaiseChange<ApprenticeshipTrainingRecordEvent>>(serviceProvider =>
          new ServiceBusEventRaiserService<ApprenticeshipTrainingRecordEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.ApprenticeshipTrainingRecordTopic,  feature)
              {
                ApplicationName = applicationName,
                ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<ApprenticeshipTrainingRecordEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

      services.AddSingleton<IRaiseChange<TrainingRecordEvent>>(serviceProvider => new ServiceBusEventRaiserService<TrainingRecordEvent>(serviceProvider.GetService<ServiceBusClient>(),
        new EventRaiserServiceConfiguration(serviceBusConfiguration.TrainingRecordTopic, feature)
        {
          ApplicationName = applicationName,
          ServiceName = serviceName
        },
        serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<TrainingRecordEvent>>>(),
        serviceProvider.GetService<IFeatureManager>()
    ));

      // Returns the same collection for chaining.
      return services;
    }

    /// <summary>
    /// Registers the two workflow raisers under fixed application and service names, both given
    /// WorkflowEventFeature.
    /// </summary>
    public static IServiceCollection AddEventRaiserWorkflow(this IServiceCollection services,
        IConfigurationSection eventsConfig,
        ServiceBusConfiguration serviceBusConfiguration = null
        , TokenCredential tokenCredential = null

    )
    {
      // Replaced before the lambdas below capture it, so both factories read topics from this
      // instance.
      if (serviceBusConfiguration == null) serviceBusConfiguration = new ServiceBusConfiguration();

      services.AddServiceBus(eventsConfig, tokenCredential);

      services.AddFeatureManagement();

      string applicationName = "MyShowcase";

      string serviceName = "Workflow";
      // Created events use WorkflowDeploymentCreatedTopic.
      services.AddSingleton<IRaiseChange<ProgressTrackerWorkflowDeploymentCreatedEvent>>(serviceProvider =>
          new ServiceBusEventRaiserService<ProgressTrackerWorkflowDeploymentCreatedEvent>(serviceProvider.GetService<ServiceBusClient>(),
              new EventRaiserServiceConfiguration(serviceBusConfiguration.WorkflowDeploymentCreatedTopic, "WorkflowEventFeature")
              {
                ApplicationName = applicationName,
                ServiceName = serviceName
              },
              serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<ProgressTrackerWorkflowDeploymentCreatedEvent>>>(),
              serviceProvider.GetService<IFeatureManager>()
          ));

      // Stage events use WorkflowProgressTopic, as in AddEventRaiserAll.
      services.AddSingleton<IRaiseChange<ProgressTrackerWorkflowDeploymentStageEvent>>(serviceProvider => new ServiceBusEventRaiserService<ProgressTrackerWorkflowDeploymentStageEvent>(serviceProvider.GetService<ServiceBusClient>(),
        new EventRaiserServiceConfiguration(serviceBusConfiguration.WorkflowProgressTopic, "WorkflowEventFeature")
        {
          ApplicationName = applicationName,
          ServiceName = serviceName
        },
        serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<ProgressTrackerWorkflowDeploymentStageEvent>>>(),
        serviceProvider.GetService<IFeatureManager>()
    ));
      return services;

    }

    /// <summary>
    /// Registers the assigned tracker, evidence, mark and rubric raisers, all given one feature
    /// name and fixed application and service names.
    /// </summary>
    public static IServiceCollection AddEventRaiserProgressTracker(this IServiceCollection services, IConfigurationSection eventsConfig,
      ServiceBusConfiguration serviceBusConfiguration = null
        , TokenCredential tokenCredential = null
    )
    {
      // Replaced before the lambdas below capture it, so all four factories read topics from this
      // instance.
      if (serviceBusConfiguration == null) serviceBusConfiguration = new ServiceBusConfiguration();

      string applicationName="MyShowcase";

      string serviceName ="ProgressTracker";

      // Throws before any raiser is registered if the section is missing or has no namespace.
      services.AddServiceBus(eventsConfig, tokenCredential);

      services.AddFeatureManagement();

      // Shared by all four raisers in this method.
      string featureFlag="ProgressTrackerEventFeature";



      services.AddSingleton<IRaiseChange<AssignedProgressTrackerEvent>>(serviceProvider => new ServiceBusEventRaiserService<AssignedProgressTrackerEvent>(serviceProvider.GetService<ServiceBusClient>(),
          new EventRaiserServiceConfiguration(serviceBusConfiguration.ProgressTrackerTopic,featureFlag)
          {
            ApplicationName = applicationName,
            ServiceName = serviceName
          },
          serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<AssignedProgressTrackerEvent>>>(),
          serviceProvider.GetService<IFeatureManager>()
      ));

      services.AddSingleton<IRaiseChange<ProgressTrackerEvidenceEvent>>(serviceProvider => new ServiceBusEventRaiserService<ProgressTrackerEvidenceEvent>(serviceProvider.GetService<ServiceBusClient>(),
          new EventRaiserServiceConfiguration(serviceBusConfiguration.EvidenceTopic, featureFlag)
          {
            ApplicationName = applicationName,
            ServiceName = serviceName
          },
          serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<ProgressTrackerEvidenceEvent>>>(),
          serviceProvider.GetService<IFeatureManager>()
      ));

      services.AddSingleton<IRaiseChange<ProgressTrackerMarkEvent>>(serviceProvider => new ServiceBusEventRaiserService<ProgressTrackerMarkEvent>(serviceProvider.GetService<ServiceBusClient>(),
        new EventRaiserServiceConfiguration(serviceBusConfiguration.MarkTopic, featureFlag)
        {
          ApplicationName = applicationName,
          ServiceName = serviceName
        },
        serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<ProgressTrackerMarkEvent>>>(),
        serviceProvider.GetService<IFeatureManager>()
      ));

      // Rubric events go to RubricTopic but reuse the progress tracker feature name.
      services.AddSingleton<IRaiseChange<RubricEvent>>(serviceProvider => new ServiceBusEventRaiserService<RubricEvent>(serviceProvider.GetService<ServiceBusClient>(),
        new EventRaiserServiceConfiguration(serviceBusConfiguration.RubricTopic, featureFlag)
        {
          ApplicationName = applicationName,
          ServiceName = serviceName
        },
        serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<RubricEvent>>>(),
        serviceProvider.GetService<IFeatureManager>()
    ));

      return services;

    }



    /// <summary>
    /// Registers only the framework published raiser under fixed application and service names.
    /// </summary>
    public static IServiceCollection AddEventRaiserFrameworks(this IServiceCollection services,
        IConfigurationSection eventsConfig,
        ServiceBusConfiguration serviceBusConfiguration = null
        , TokenCredential tokenCredential = null

    )
    {
      // Replaced before the lambda below captures it, so the topic is read from this instance when
      // the factory runs.
      if (serviceBusConfiguration == null) serviceBusConfiguration = new ServiceBusConfiguration();

      string applicationName = "MyShowcase";

      string serviceName = "Frameworks";

      services.AddServiceBus(eventsConfig, tokenCredential);

      services.AddFeatureManagement();

      // Same topic and feature name as the framework raiser in AddEventRaiserAll.
      services.AddSingleton<IRaiseChange<FrameworkPublishedEvent>>(serviceProvider => new ServiceBusEventRaiserService<FrameworkPublishedEvent>(serviceProvider.GetService<ServiceBusClient>(),
          new EventRaiserServiceConfiguration(serviceBusConfiguration.FrameworkPublishedTopic, "FrameworkEventFeature")
          {
            ApplicationName = applicationName,
            ServiceName = serviceName
          },
          serviceProvider.GetService<ILogger<ServiceBusEventRaiserService<FrameworkPublishedEvent>>>(),
          serviceProvider.GetService<IFeatureManager>()
      ));

      return services;
    }

    /// <summary>
    /// Checks the section and registers a ServiceBusClient through the Azure client factory. The
    /// parameter is an IConfigurationSection, not the ServiceBusConfiguration class that the other
    /// methods take.
    /// </summary>
    public static IServiceCollection AddServiceBus( this IServiceCollection services, IConfigurationSection serviceBusConfiguration,
    TokenCredential tokenCredential=null
     )
    {
      // Exists is false when the section has neither a value nor children; this throws a plain
      // Exception at registration time, before the container is built.
      if(!serviceBusConfiguration.Exists())
      {
        throw new Exception("ServiceBus configuration section does not exist");
      }

      // GetValue returns null for a missing key, so both a missing and an empty
      // FullyQualifiedNamespace throw.
      if(string.IsNullOrEmpty(serviceBusConfiguration.GetValue<string>("FullyQualifiedNamespace")))
      {
        throw new Exception("ServiceBus configuration section needs a ServiceBus FullyQualifiedNamespace");
      }

       // The false argument leaves out the interactive browser credential, so
       // DefaultAzureCredential does not try to open a sign-in prompt.
       if (tokenCredential ==null) tokenCredential = new DefaultAzureCredential(false);

      // The client is configured from the same section, and WithCredential attaches the chosen
      // credential to it; the raiser factories later fetch it with GetService<ServiceBusClient>().
      services.AddAzureClients(cfg =>
      {
        cfg.AddServiceBusClient(serviceBusConfiguration)
          .WithCredential(tokenCredential);

      });

      // Returns the same collection, so the raiser methods can carry on registering into it.
      return services;
    }
  }
