/*
 * Data-access members of the partial SYNEMEXContext Entity Framework context. They cover
 * organisation licences, application objects stored as ApplicationUser, organisation application
 * configurations and connected-user records, and declare the DbSets and model-builder mapping
 * registrations for organisation-related entities. Read methods start from a set passed through
 * HideDeleted and add Where filters, returning IQueryable so callers can compose further before
 * the query runs against the database. Write methods change the set and call SaveChanges at once,
 * so each call commits its own change together with anything else already pending on the same
 * context instance. The mapping registrations only take effect if applied while the model is being
 * built.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using SYNEMEX.Database.DAO.Components.ObjectMetaData.Models.Mappings;
using SYNEMEX.Database.DAO.Components.Organisations.Models;
using SYNEMEX.Database.DAO.Components.Organisations.Models.Mapping;
using SYNEMEX.Database.DAO.Models.MyUsers;
using SYNEMEX.Database.DAO.Models.Organisations;
using SYNEMEX.Database.DAO.Models.Organisations.Mapping;
using SYNEMEX.Database.DAO.Models.Users;
using ObjectMetaData = SYNEMEX.Database.DAO.Components.ObjectMetaData.Models.ObjectMetaData;
using OrganisationAdministratorMap = SYNEMEX.Database.DAO.Models.Organisations.Mapping.OrganisationAdministratorMap;
using OrganisationMap = SYNEMEX.Database.DAO.Models.Organisations.Mapping.OrganisationMap;
using OrganisationUserMap = SYNEMEX.Database.DAO.Models.Organisations.Mapping.OrganisationUserMap;

namespace SYNEMEX.Database.DAO
{
    /// <summary>
    /// The SYNEMEX context.
    /// </summary>
    public partial class SYNEMEXContext
    {
        /// <summary>Gets the organisation licence by identifier.</summary>
        /// <param name="id">The identifier.</param>
        /// <returns>OrganisationLicence.</returns>
        public OrganisationLicence GetOrganisationLicenceById(Guid id)
        {
            // FirstOrDefault runs the query at once and returns null when no licence with this Id
            // remains after the HideDeleted filter.
            return OrganisationLicences.HideDeleted().FirstOrDefault(a => a.Id == id);
        }

        /// <summary>Gets all organisation licences.</summary>
        /// <returns>IQueryable&lt;OrganisationLicence&gt;.</returns>
        public IQueryable<OrganisationLicence> GetAllOrganisationLicences()
        {
            // The query is deferred: nothing runs until the caller enumerates it, and later
            // filters the caller adds are translated into the same SQL.
            return OrganisationLicences.HideDeleted().AsQueryable();
        }

        /// <summary>Gets the organisation licence.</summary>
        /// <param name="featureId">The feature identifier.</param>
        /// <returns>IQueryable&lt;OrganisationLicence&gt;.</returns>
        public IQueryable<OrganisationLicence> GetOrganisationLicenceFeatureId(Guid featureId)
        {
            // The overloads of this name narrow step by step: feature; then feature plus
            // organisation; then plus attribute; then plus application. Each adds one equality
            // test to the same HideDeleted base.
            return OrganisationLicences.HideDeleted().Where(a => a.FeatureId == featureId);
        }

        /// <summary>Gets the organisation licence.</summary>
        /// <param name="featureId">The feature identifier.</param>
        /// <param name="organisationId">The organisation identifier.</param>
        /// <returns>IQueryable&lt;OrganisationLicence&gt;.</returns>
        public IQueryable<OrganisationLicence> GetOrganisationLicenceFeatureId(Guid featureId, Guid organisationId)
        {
            // Both conditions must hold. Licences for the feature in other organisations are
            // excluded.
            return
                OrganisationLicences.HideDeleted()
                    .Where(a => a.FeatureId == featureId && a.OrganisationId == organisationId);
        }

        /// <summary>Gets the organisation licence.</summary>
        /// <param name="featureId">The feature identifier.</param>
        /// <param name="organisationId">The organisation identifier.</param>
        /// <param name="attributeId">The attribute identifier.</param>
        /// <returns>IQueryable&lt;OrganisationLicence&gt;.</returns>
        public IQueryable<OrganisationLicence> GetOrganisationLicenceFeatureId(Guid featureId, Guid organisationId,
            Guid attributeId)
        {
            // Three-way match. A licence with the right feature and organisation but a different
            // AttributeId is not returned.
            return
                OrganisationLicences.HideDeleted().Where(
                    a => a.FeatureId == featureId && a.OrganisationId == organisationId && a.AttributeId == attributeId);
        }

        /// <summary>Gets the organisation licence.</summary>
        /// <param name="featureId">The feature identifier.</param>
        /// <param name="organisationId">The organisation identifier.</param>
        /// <param name="attributeId">The attribute identifier.</param>
        /// <param name="applicationId">The application identifier.</param>
        /// <returns>IQueryable&lt;OrganisationLicence&gt;.</returns>
        public IQueryable<OrganisationLicence> GetOrganisationLicenceFeatureId(Guid featureId, Guid organisationId,
            Guid attributeId, Guid applicationId)
        {
            // Four-way match on feature, organisation, attribute and application, the narrowest of
            // the GetOrganisationLicenceFeatureId overloads.
            return OrganisationLicences.HideDeleted().Where(a =>
                a.FeatureId == featureId && a.OrganisationId == organisationId && a.AttributeId == attributeId &&
                a.ApplicationId == applicationId);
        }

        /// <summary>Gets the organisation licence.</summary>
        /// <param name="organisationId">The organisation identifier.</param>
        /// <param name="attributeId">The attribute identifier.</param>
        /// <param name="applicationId">The application identifier.</param>
        /// <returns>IQueryable&lt;OrganisationLicence&gt;.</returns>
        public IQueryable<OrganisationLicence> GetOrganisationLicenceApplicationAndAttributeId(Guid organisationId,
            Guid attributeId, Guid applicationId)
        {
            // Leaves out FeatureId, so every feature licensed to the organisation for this
            // attribute and application is returned.
            return
                OrganisationLicences.HideDeleted()
                    .Where(
                        a => a.OrganisationId == organisationId && a.AttributeId == attributeId &&
                             a.ApplicationId == applicationId);
        }

        /// <summary>
        /// The second parameter is compared against AttributeId. The result is every licence of the
        /// organisation with that attribute, regardless of feature or application.
        /// </summary>
        public IQueryable<OrganisationLicence> GetOrganisationLicenceOrganisationAndFeatureId(Guid organisationId,
            Guid attributeId)
        {
            return
                OrganisationLicences.HideDeleted()
                    .Where(
                        a => a.OrganisationId == organisationId && a.AttributeId == attributeId);
        }

        /// <summary>Gets the organisation licence.</summary>
        /// <param name="organisationId">The organisation identifier.</param>
        /// <returns>IQueryable&lt;OrganisationLicence&gt;.</returns>
        public IQueryable<OrganisationLicence> GetOrganisationLicenceOrganisationId(Guid organisationId)
        {
            // Returns every licence of one organisation across all features, attributes and
            // applications.
            return OrganisationLicences.HideDeleted().Where(a => a.OrganisationId == organisationId);
        }

        /// <summary>Gets the organisation licence.</summary>
        /// <param name="attributeId">The attribute identifier.</param>
        /// <returns>IQueryable&lt;OrganisationLicence&gt;.</returns>
        public IQueryable<OrganisationLicence> GetOrganisationLicenceAttributeId(Guid attributeId)
        {
            // Matches on attribute alone, across all organisations.
            return OrganisationLicences.HideDeleted().Where(a => a.AttributeId == attributeId);
        }

        /// <summary>Saves the organisation licence.</summary>
        /// <param name="organisationLicence">The organisation licence.</param>
        /// <returns>OrganisationLicence.</returns>
        public OrganisationLicence SaveOrganisationLicence(OrganisationLicence organisationLicence)
        {
            // Add returns the same instance that was passed in. After SaveChanges it is tracked,
            // and any store-generated values are written back to it.
            var result = OrganisationLicences.Add(organisationLicence);
            // Commits immediately, so the caller cannot batch several saves into one transaction
            // through this method.
            SaveChanges();
            return result;
        }

        /// <summary>Deletes the organisation licence.</summary>
        /// <param name="organisationLicence">The organisation licence.</param>
        public void DeleteOrganisationLicence(OrganisationLicence organisationLicence)
        {
            // A null argument is a silent no-op rather than an exception.
            if (organisationLicence == null)
                return;
            OrganisationLicences.Remove(organisationLicence);
            SaveChanges();
        }

        /// <summary>Deletes all organisation licences.</summary>
        public void DeleteAllOrganisationLicences()
        {
            // Reuses the HideDeleted query, so only licences that pass that filter are removed by
            // this method.
            var instances = GetAllOrganisationLicences();
            foreach (var instance in instances)
            {
                // SaveChanges runs once per licence inside the loop. Each removal is committed on
                // its own, so a failure part way leaves the earlier removals committed.
                OrganisationLicences.Remove(instance);
                SaveChanges();
            }
        }

        /// <summary>Updates the organisation licence.</summary>
        /// <param name="organisationLicence">The organisation licence.</param>
        /// <returns>OrganisationLicence.</returns>
        public object UpdateOrganisationLicence(OrganisationLicence organisationLicence)
        {
            // Find checks entities already tracked by the context before querying by primary key.
            // The returned entity is tracked, so the property assignments below are detected as
            // changes.
            var response = OrganisationLicences.Find(organisationLicence.Id);
            response.OrganisationId = organisationLicence.OrganisationId;
            response.FeatureId = organisationLicence.FeatureId;
            response.AttributeId = organisationLicence.AttributeId;
            response.ApplicationId = organisationLicence.ApplicationId;
            // Only these five fields are copied from the argument. Any other property set on the
            // argument is ignored by this update.
            response.Default = organisationLicence.Default;
            SaveChanges();
            return response;
        }

        /// <summary>Gets the valid email domains for organisation.</summary>
        /// <param name="id">The identifier.</param>
        /// <returns>System.String[].</returns>
        public string[] GetValidEmailDomainsForOrganisation(Guid id)
        {
            // No HideDeleted here: every domain row for the organisation is returned. The result
            // is an empty array, not null, when there are none.
            return OrganisationValidEmailDomains.Where(a => a.OrganisationId == id).Select(a => a.EmailDomain).ToArray();
        }

        /// <summary>Gets the application configuration for organisation.</summary>
        /// <param name="orgId">The org identifier.</param>
        /// <param name="appId">The application identifier.</param>
        /// <returns>OrganisationApplications.</returns>
        public OrganisationApplications GetApplicationConfigurationForOrganisation(Guid orgId, Guid appId)
        {
            // Find with two values looks up a composite primary key. The argument order must match
            // the key order declared in the entity's mapping. The result is null when no such row
            // exists.
            return OrganisationApplicationConfigurations.Find(orgId, appId);
        }

        /// <summary>Gets the application configurations for user.</summary>
        /// <param name="userId">The user identifier.</param>
        /// <param name="appId">The application identifier.</param>
        /// <returns>List&lt;OrganisationApplications&gt;.</returns>
        public List<OrganisationApplications> GetApplicationConfigurationsForUser(Guid userId, Guid appId)
        {
            // Walks from the user to their organisation links, drops links excluded by
            // HideDeleted, moves to each linked organisation and filters those the same way, then
            // flattens the organisations' application configurations and keeps those for appId. A
            // user in two organisations that both configure the app yields two entries. An unknown
            // user yields an empty list.
            var items =
                aspnet_Users.Where(u => u.UserId == userId)
                    .SelectMany(u => u.Organisations)
                    .HideDeleted()
                    .Select(o => o.Organisation)
                    .HideDeleted()
                    .SelectMany(o => o.Applications)
                    .Where(a => a.ApplicationId == appId)
                    .ToList();
            return items;
        }

        /// <summary>Gets the application object by identifier.</summary>
        /// <param name="id">The identifier.</param>
        /// <returns>ApplicationUser.</returns>
        public ApplicationUser GetApplicationObjecteById(Guid id)
        {
            // The set is named ApplicationObjects but holds ApplicationUser rows. Returns null
            // when nothing matches after HideDeleted.
            return ApplicationObjects.HideDeleted().FirstOrDefault(a => a.Id == id);
        }

        /// <summary>Gets all application objects.</summary>
        /// <returns>IQueryable&lt;ApplicationUser&gt;.</returns>
        public IQueryable<ApplicationUser> GetAllApplicationObjects()
        {
            return ApplicationObjects.HideDeleted().AsQueryable();
        }

        /// <summary>Gets the application object by object identifier.</summary>
        /// <param name="objectId">The object identifier.</param>
        /// <returns>IQueryable&lt;ApplicationUser&gt;.</returns>
        public IQueryable<ApplicationUser> GetApplicationObjectByObjectId(Guid objectId)
        {
            // The objectId argument is matched against the UserId column.
            return ApplicationObjects.HideDeleted().Where(a => a.UserId == objectId);
        }

        /// <summary>Gets the application object by application identifier.</summary>
        /// <param name="applicationId">The application identifier.</param>
        /// <returns>IQueryable&lt;ApplicationUser&gt;.</returns>
        public IQueryable<ApplicationUser> GetApplicationObjectByApplicationId(Guid applicationId)
        {
            return ApplicationObjects.HideDeleted().Where(a => a.ApplicationId == applicationId);
        }

        /// <summary>Gets the application object by application identifier and object identifier.</summary>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="objectId">The object identifier.</param>
        /// <returns>IQueryable&lt;ApplicationUser&gt;.</returns>
        public IQueryable<ApplicationUser> GetApplicationObjectByApplicationIdAndObjectId(Guid applicationId,
            Guid objectId)
        {
            // Combines both filters. The result can hold more than one row if several share the
            // same application and user.
            return
                ApplicationObjects.HideDeleted().Where(a => a.ApplicationId == applicationId && a.UserId == objectId);
        }

        /// <summary>Saves the application object.</summary>
        /// <param name="applicationObject">The application object.</param>
        /// <returns>ApplicationUser.</returns>
        public ApplicationUser SaveApplicationObject(ApplicationUser applicationObject)
        {
            // Same add-then-commit pattern as SaveOrganisationLicence. The returned value is the
            // passed instance, now tracked.
            var result = ApplicationObjects.Add(applicationObject);
            SaveChanges();
            return result;
        }

        /// <summary>Deletes the application object.</summary>
        /// <param name="applicationObject">The application object.</param>
        public void DeleteApplicationObject(ApplicationUser applicationObject)
        {
            // Null input returns without touching the database.
            if (applicationObject == null)
                return;
            ApplicationObjects.Remove(applicationObject);
            SaveChanges();
        }

        /// <summary>Deletes all application objects.</summary>
        public void DeleteAllApplicationObjects()
        {
            // As in DeleteAllOrganisationLicences, each removal is committed separately inside the
            // loop.
            var instances = GetAllApplicationObjects();
            foreach (var instance in instances)
            {
                ApplicationObjects.Remove(instance);
                SaveChanges();
            }
        }

        /// <summary>Updates the application object.</summary>
        /// <param name="applicationObject">The application object.</param>
        /// <returns>ApplicationUser.</returns>
        public object UpdateApplicationObject(ApplicationUser applicationObject)
        {
            // Only UserId and ApplicationId are copied onto the tracked entity. The return type is
            // object, so callers must cast to ApplicationUser.
            var response = ApplicationObjects.Find(applicationObject.Id);
            response.UserId = applicationObject.UserId;
            response.ApplicationId = applicationObject.ApplicationId;
            SaveChanges();
            return response;
        }

        /// <summary>
        /// Stores one connection record and commits it straight away.
        /// </summary>
        public void AddConnectedUser(ConnectedUser connectedUser)
        {
            // Fields of the connection record, including ConnectionId and ConnectedOn, come from
            // the caller. Nothing here sets them.
            ConnectedUsers.Add(connectedUser);
            SaveChanges();
        }

        /// <summary>
        /// The connection id arrives as text and is parsed to a Guid to build the entity passed to
        /// Remove.
        /// </summary>
        public void RemoveConnectedUser(string connectionId)
        {
            // Null returns early. An empty or non-GUID string is not caught here, and new Guid
            // throws FormatException for it.
            if (connectionId == null)
                return;
            // The instance carries only ConnectionId. Remove is given this new object rather than
            // one loaded from the set.
            var connection = new ConnectedUser();
            connection.ConnectionId = new Guid(connectionId);
            ConnectedUsers.Remove(connection);
            SaveChanges();
        }

        /// <summary>
        /// Returns the connection ids of one user as strings, limited to connections made within
        /// the last day.
        /// </summary>
        public IList<string> GetConnectedUserIds(Guid userId)
        {
            // The window is measured in UTC, so ConnectedOn values must also be UTC for the
            // comparison to line up. If called at 09:00 UTC, the cut-off is 09:00 UTC the previous
            // day.
            var cutOffDate = DateTime.UtcNow.AddDays(-1);
            // The comparison is strict. A connection made exactly at the cut-off is excluded, and
            // an older one is left in the table but not returned.
            IList<string> results = ConnectedUsers.Where(cu => cu.UserId == userId && cu.ConnectedOn > cutOffDate)
                .Select(cu => cu.ConnectionId.ToString()).ToList();
            return results;
        }

        /// <summary>Gets or sets the ObjectMetaData.</summary>
        /// <value>The ObjectMetaData.</value>
        public IDbSet<ObjectMetaData> ObjectMetaData { get; set; }

        /// <summary>
        /// Registers the ObjectMetaData mapping. Configurations added to the model builder only
        /// affect the model while it is being created, before the context is first used.
        /// </summary>
        private static void ModelBuilderConfigurations_ObjectMetaData(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new ObjectMetaDataMap());
        }

        /// <summary>
        /// The sets are virtual so a derived context can override them, for example with in-memory
        /// fakes. The query methods in this class use whatever implementation is assigned.
        /// </summary>
        public virtual IDbSet<Organisation> Organisations { get; set; }
        public virtual IDbSet<Agreement> Agreements { get; set; }
        public virtual IDbSet<AcceptedAgreement> AcceptedAgreements { get; set; }
        public virtual IDbSet<Invitation> Invitations { get; set; }
        public virtual IDbSet<OrganisationUser> OrganisationUsers { get; set; }
        public virtual IDbSet<OrganisationAdministrator> OrganisationAdministrators { get; set; }
        public virtual IDbSet<OrganisationFramework> OrganisationFrameworks { get; set; }
        public virtual IDbSet<OrganisationBranding> OrganisationBranding { get; set; }
        public virtual IDbSet<OrganisationEmailTemplates> OrganisationEmailTemplates { get; set; }
        public virtual IDbSet<OrganisationMarkingScheme> OrganisationMarkingSchemes { get; set; }
        public virtual IDbSet<OrganisationTaskClass> OrganisationTaskClasses { get; set; }
        public virtual IDbSet<OrganisationTaskRecord> OrganisationTaskRecords { get; set; }
        public virtual IDbSet<OrganisationTaskAssignment> OrganisationTaskAssignments { get; set; }
        public virtual IDbSet<OrganisationFormTemplate> OrganisationFormTemplates { get; set; }
        public virtual IDbSet<GroupType> GroupTypes { get; set; }
        public virtual IDbSet<Privileges> Privileges { get; set; }
        public virtual IDbSet<PrivilegeGroupUser> PrivilegeGroupUser { get; set; }
        public virtual IDbSet<LegacyFrameworkLink> LegacyFrameworkLinks { get; set; }
        public virtual IDbSet<GroupAssessment> GroupAssessments { get; set; }
        public virtual IDbSet<GroupAssessorRoles> GroupAssessorRoles { get; set; }
        public virtual IDbSet<PrivilegeAssessmentUser> PrivilegeAssessmentUser { get; set; }
        public virtual IDbSet<PrivilegeDeploymentProfile> PrivilegeDeploymentProfile { get; set; }
        public virtual IDbSet<OrganisationUmbracoItem> OrganisationUmbracoItems { get; set; }
        public virtual IDbSet<OrganisationInstance> OrganisationInstance { get; set; }
        public virtual IDbSet<OrganisationPlacement> OrganisationPlacements { get; set; }
        /// <summary>
        /// Adds one mapping configuration per organisation-related entity to the model builder. A
        /// map class must be added exactly once, since registering the same entity configuration
        /// twice makes model building fail.
        /// </summary>
        private static void ModelBuilderConfigurations_Organisations(DbModelBuilder modelBuilder)
        {
            // Each map supplies table, key and relationship settings for its entity. Removing one
            // leaves that entity to Entity Framework's conventions or out of the model entirely.
            modelBuilder.Configurations.Add(new OrganisationMap());
            modelBuilder.Configurations.Add(new OrganisationUserMap());
            modelBuilder.Configurations.Add(new OrganisationAdministratorMap());
            modelBuilder.Configurations.Add(new OrganisationFrameworkMap());
            modelBuilder.Configurations.Add(new OrganisationBrandingMap());
            modelBuilder.Configurations.Add(new OrganisationEmailTemplatesMap());
            modelBuilder.Configurations.Add(new OrganisationMarkingSchemeMap());
            modelBuilder.Configurations.Add(new OrganisationPlacementMap());
            modelBuilder.Configurations.Add(new GroupTypeMap());
            modelBuilder.Configurations.Add(new PrivilegeMap());
            modelBuilder.Configurations.Add(new PrivilegeGroupUserMap());
            modelBuilder.Configurations.Add(new LegacyFrameworkLinkMap());
            modelBuilder.Configurations.Add(new GroupAssessmentMap());
            modelBuilder.Configurations.Add(new GroupAssessorRolesMap());
            modelBuilder.Configurations.Add(new PrivilegeAssessmentUserMap());
            modelBuilder.Configurations.Add(new OrganisationUrlMap());
            modelBuilder.Configurations.Add(new PrivilegeDeploymentProfileMap());
            modelBuilder.Configurations.Add(new OrganisationTaskAssignmentMap());
            modelBuilder.Configurations.Add(new OrganisationUmbracoItemMap());  
            // OrganisationInstanceMap is the last registration. A new organisation entity needs
            // both a DbSet above and its map added in this method.
            modelBuilder.Configurations.Add(new OrganisationInstanceMap());        }
    }
}
