using System;
using System.Linq;
using System.Data.Entity;
using SYNEMEX.Database.DAO.Components.MentorResponses;
using SYNEMEX.Database.DAO.Components.MentorResponses.Mapping;
using SYNEMEX.Database.DAO.Components.Messages.Models;
using SYNEMEX.Database.DAO.Components.Messages.Models.Mapping;
using SYNEMEX.Database.DAO.Models.MyUsers;
using SYNEMEX.Database.DAO.Components.MyUsers.Models.Mapping;
using SYNEMEX.Database.DAO.Components.MyUsers.Models;

namespace SYNEMEX.Database.DAO
{
    using System.Data.Entity.Validation;

 /// <summary>
    /// The database context class
    /// </summary>
    /// <seealso cref="System.Data.Entity.DbContext" />
    public partial class SYNEMEXContext : DbContext
    {
        #region Public DbSets

        /// <summary>
        /// Model: MentorResponses
        /// Maps the MentorResponsesMap, which maps the MentorResponses object to the database table.
        /// </summary>
        /// <param name="modelBuilder"></param>
        private static void ModelBuilderConfigurations_MentorResponses(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new MentorResponsesMap());
        }

        /// <summary>
        /// Gets or sets the table entities collection
        /// </summary>
        /// <value>
        /// The table entities.
        /// </value>
        public virtual IDbSet<Message> Message { get; set; }

        /// <summary>
        /// Model : Table Entity of Message Table
        /// </summary>
        /// <param name="modelBuilder"></param>
        private static void ModelBuilderConfigurations_Message(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new MessageMap());
        }

        /// <summary>
        /// Link between organisations and its valid email
        /// </summary>
        public virtual IDbSet<OrganisationValidEmailDomain> OrganisationValidEmailDomains { get; set; }

        /// <summary>
        /// A feature attribute belongs to a feature and presents what attributes the application features require
        /// </summary>
        public virtual IDbSet<FeatureAttribute> FeatureAttributes { get; set; }

        /// <summary>
        /// A feature template
        /// </summary>
        public virtual IDbSet<FeatureTemplate> FeatureTemplates { get; set; }

        /// <summary>
        /// A application licence including features
        /// </summary>
        public virtual IDbSet<OrganisationLicence> OrganisationLicences { get; set; }

        /// <summary>
        /// A user licence including features
        /// </summary>
        public virtual IDbSet<UserLicence> UserLicences { get; set; }

        /// <summary>
        /// Links a Organisation to its applications
        /// </summary>
        public virtual IDbSet<OrganisationApplications> OrganisationApplicationConfigurations { get; set; }

        /// <summary>
        /// A application for user objects
        /// </summary>
        public virtual IDbSet<ApplicationTemplate> ApplicationTemplates { get; set; }

        /// <summary>
        /// Object for users applications
        /// </summary>
        public virtual IDbSet<ApplicationUser> ApplicationObjects { get; set; }

        /// <summary>
        /// A application feature
        /// </summary>
        public virtual IDbSet<ApplicationFeature> ApplicationFeatures { get; set; }

        
        /// <summary>
        /// Connected users 
        /// </summary>
        public virtual IDbSet<ConnectedUser> ConnectedUsers { get; set; }

        /// <summary>
        /// The user profiles
        /// </summary>
        public virtual IDbSet<UserProfile> UserProfiles { get; set; }

        /// <summary>
        /// The Social Media Details
        /// </summary>
        public virtual IDbSet<SocialMedia> SocialMedias { get; set; }

        /// <summary>
        /// The Membership status
        /// </summary>
        public virtual IDbSet<MembershipStatus> MembershipStatuses { get; set; }

        /// <summary>
        /// The Associated Users
        /// </summary>
        public virtual IDbSet<AssociatedUser> AssociatedUsers { get; set; }

        /// <summary>
        /// Configure builder connecting table with their Map configurations
        /// </summary>
        private static void ModelBuilderConfigurations_MyUsers(DbModelBuilder modelBuilder)
        {
            // Every map must be registered before the model is built; an entity without a map here
            // falls back to Entity Framework conventions.
            modelBuilder.Configurations.Add(new OrganisationValidEmailDomainMap());
            modelBuilder.Configurations.Add(new FeatureAttributeMap());
            modelBuilder.Configurations.Add(new FeatureTemplateMap());
            modelBuilder.Configurations.Add(new OrganisationLicenceMap());
            modelBuilder.Configurations.Add(new UserLicenceMap());
            modelBuilder.Configurations.Add(new UserProfileMap());
            modelBuilder.Configurations.Add(new SocialMediaMap());
            modelBuilder.Configurations.Add(new MembershipStatusMap());
            modelBuilder.Configurations.Add(new AssociatedUserMap());
        }

        

        #endregion

        #region Link management methods
        //Feature And Feature Attribute

        /// <summary>
        /// Get Feature Template
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public FeatureTemplate GetFeatureTemplateById(Guid id)
        {
            // Returns null when no record matches or when the match is hidden by HideDeleted.
            return FeatureTemplates.HideDeleted().FirstOrDefault(a => a.Id == id);
        }

        /// <summary>
        /// Get all Feature Templates
        /// </summary>
        /// <returns></returns>
        public IQueryable<FeatureTemplate> GetAllFeatureTemplates()
        {
            return FeatureTemplates.HideDeleted().AsQueryable();
        }

        /// <summary>
        /// Save Feature Template
        /// </summary>
        /// <param name="featureTemplate">Feature Template to be saved</param>
        /// <returns>ID of saved feature template</returns>
        public FeatureTemplate SaveFeatureTemplate(FeatureTemplate featureTemplate)
        {
            // Add returns the same instance it was given, so after SaveChanges the caller holds
            // the stored entity with any values the store generated.
            var result = FeatureTemplates.Add(featureTemplate);
            SaveChanges();
            return result;
        }

        /// <summary>
        /// Delete Feature Template and all affected by it
        /// </summary>
        /// <param name="featureTemplate"></param>
        public void DeleteFeatureTemplate(FeatureTemplate featureTemplate)
        {
            // A null or Guid.Empty template returns quietly, without any deletion or error.
            if (featureTemplate == null)
                return;
            if (featureTemplate.Id == Guid.Empty)
                return;

            // Delete triggers
            var featureAttributes = GetFeatureAttributeFeatureId(featureTemplate.Id).ToList();
            foreach (var attribute in featureAttributes)
            {
                // Each attribute deletion also removes the user and organisation licences tied to
                // that attribute, before the feature-level licence lists below are loaded.
                DeleteFeatureAttribute(attribute);
            }
            // The application-feature lookup has no HideDeleted filter, so soft-deleted links are
            // removed here too.
            var applicationFeatures = GetApplicationFeatureByFeatureId(featureTemplate.Id).ToList();
            foreach (var feature in applicationFeatures)
            {
                DeleteApplicationFeature(feature);
            }
            // The user-licence lookup goes through HideDeleted, so soft-deleted licences for this
            // feature are not part of this cascade.
            var userLicences = GetUserLicenceFeatureId(featureTemplate.Id).ToList();
            foreach (var licence in userLicences)
            {
                DeleteUserLicence(licence);
            }
            var organisationLicences = GetOrganisationLicenceFeatureId(featureTemplate.Id).ToList();
            foreach (var licence in organisationLicences)
            {
                DeleteOrganisationLicence(licence);
            }
            

            //Remove entity
            FeatureTemplates.Remove(featureTemplate);
            // Every child deletion above has already saved on its own, so a failure at this point
            // leaves those child deletions committed while the template stays.
            SaveChanges();
        }

        /// <summary>
        /// Delete all feature templates
        /// </summary>
        public void DeleteAllFeatureTemplates()
        {
            //Get all FeatureTemplates
            var featureTemplates = GetAllFeatureTemplates().ToList();

            // This loop removes templates directly and does not run the cascade that
            // DeleteFeatureTemplate performs. Each removal saves on its own, so a failure partway
            // through leaves the earlier removals committed.
            foreach (var featureTemplate in featureTemplates)
            {
                FeatureTemplates.Remove((featureTemplate));
                SaveChanges();
            }
        }

        /// <summary>
        /// Update Feature Template
        /// </summary>
        /// <param name="featureTemplate"></param>
        /// <returns></returns>
        public object UpdateFeatureTemplate(FeatureTemplate featureTemplate)
        {
            // Find returns null when no row has this Id, and the next line then throws
            // NullReferenceException. Find can also return a record that HideDeleted would hide.
            var data = FeatureTemplates.Find(featureTemplate.Id);
            data.Name = featureTemplate.Name;
            data.Description = featureTemplate.Description;            
            // Only Name and Description are copied across; any other changes on the argument are
            // ignored.
            SaveChanges();
            return data;
        }

        /// <summary>
        /// Get application template
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApplicationTemplate GetApplicationTemplateById(Guid id)
        {
            return ApplicationTemplates.HideDeleted().FirstOrDefault(a => a.Id == id);
        }

        /// <summary>
        /// Get all Application template
        /// </summary>
        /// <returns></returns>
        public IQueryable<ApplicationTemplate> GetAllApplicationTemplates()
        {
            return ApplicationTemplates.HideDeleted().AsQueryable();
        }

        /// <summary>
        /// Get all Application template by application ID
        /// </summary>
        /// <param name="applicationId"></param>
        /// <returns></returns>
        public IQueryable<ApplicationTemplate> GetAllApplicationTemplateByApplicationId(Guid applicationId)
        {
            return ApplicationTemplates.HideDeleted().Where(a => a.ApplicationId == applicationId);
        }

        /// <summary>
        /// Save Application Template
        /// </summary>
        /// <param name="applicationTemplate">Application Template to be saved</param>
        /// <returns>ID of saved application template</returns>
        public ApplicationTemplate SaveApplicationTemplate(ApplicationTemplate applicationTemplate)
        {
            var result = ApplicationTemplates.Add(applicationTemplate);
            SaveChanges();
            return result;
        }

        /// <summary>
        /// Delete Application Template and all affected by it
        /// </summary>
        /// <param name="applicationTemplate"></param>
        public void DeleteApplicationTemplate(ApplicationTemplate applicationTemplate)
        {
            if (applicationTemplate == null)
                return;
            if (applicationTemplate.Id == Guid.Empty)
                return;

            // Delete triggers
            var applicationFeatures = GetApplicationFeatureByApplicationId(applicationTemplate.Id).ToList();
            foreach (var applicationFeature in applicationFeatures)
            {
                DeleteApplicationFeature(applicationFeature);
            }
            // GetApplicationObjectByApplicationId and DeleteApplicationObject are members of this
            // partial class, and each deletion is expected to save separately like the others.
            var applicationUsers = GetApplicationObjectByApplicationId(applicationTemplate.Id).ToList();
            foreach (var applicationUser in applicationUsers)
            {
                DeleteApplicationObject(applicationUser);
            }

            //Remove entity
            ApplicationTemplates.Remove(applicationTemplate);
            SaveChanges();
        }

        /// <summary>
        /// Delete all application templates
        /// </summary>
        public void DeleteAllApplicationTemplates()
        {
            //Get all ApplicationTemplates
            var applicationTemplates = GetAllApplicationTemplates().ToList();

            // Rows are removed directly, without the feature and object cascade in
            // DeleteApplicationTemplate, and each one commits separately.
            foreach (var applicationTemplate in applicationTemplates)
            {
                ApplicationTemplates.Remove(applicationTemplate);
                SaveChanges();
            }
        }

        /// <summary>
        /// Update Application Template
        /// </summary>
        /// <param name="applicationTemplate"></param>
        /// <returns></returns>
        public object UpdateApplicationTemplate(ApplicationTemplate applicationTemplate)
        {
            // When no row matches the Id, Find returns null and the assignments that follow throw.
            var data = ApplicationTemplates.Find(applicationTemplate.Id);
            data.Name = applicationTemplate.Name;
            data.Description = applicationTemplate.Description;
            data.Url = applicationTemplate.Url;
            // Changing ApplicationId moves the template to another application, so it then appears
            // under GetAllApplicationTemplateByApplicationId for the new value.
            data.ApplicationId = applicationTemplate.ApplicationId;
            SaveChanges();
            return data;
        }

        /// <summary>
        /// Get Application Feature
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApplicationFeature GetApplicationFeatureById(Guid id)
        {
            return ApplicationFeatures.HideDeleted().FirstOrDefault(a => a.Id == id);
        }

        /// <summary>
        /// Get all application features
        /// </summary>
        /// <returns></returns>
        public IQueryable<ApplicationFeature> GetAllApplicationFeatures()
        {
            // Unlike GetApplicationFeatureById, this query has no HideDeleted filter, so it also
            // returns soft-deleted rows.
            return ApplicationFeatures.AsQueryable();
        }

        /// <summary>
        /// Get Application Feature by Feature Id
        /// </summary>
        /// <param name="featureId"></param>
        /// <returns></returns>
        public IQueryable<ApplicationFeature> GetApplicationFeatureByFeatureId(Guid featureId)
        {
            // No HideDeleted filter here, so the cascades that use this query also catch
            // soft-deleted links.
            return ApplicationFeatures.Where(a => a.FeatureId == featureId);
        }

        /// <summary>
        /// Get Application Feature by Application Id
        /// </summary>
        /// <param name="applicationId"></param>
        /// <returns></returns>
        public IQueryable<ApplicationFeature> GetApplicationFeatureByApplicationId(Guid applicationId)
        {
            return ApplicationFeatures.Where(a => a.ApplicationId == applicationId);
        }

        /// <summary>
        /// Get Application Feature by Application and Feature Id
        /// </summary>
        /// <param name="applicationId"></param>
        /// <param name="featureId"></param>
        /// <returns></returns>
        public IQueryable<ApplicationFeature> GetApplicationFeatureByApplicationAndFeatureId(Guid applicationId, Guid featureId)
        {
            // More than one row can match one application and feature pair, so callers receive a
            // query and not a single record.
            return ApplicationFeatures.Where(a => a.ApplicationId == applicationId && a.FeatureId == featureId);
        }

        /// <summary>
        /// Save Application Feature
        /// </summary>
        /// <param name="applicationFeature">Application Feature to be saved</param>
        /// <returns>ID of saved application feature</returns>
        public ApplicationFeature SaveApplicationFeature(ApplicationFeature applicationFeature)
        {
            var result = ApplicationFeatures.Add(applicationFeature);
            SaveChanges();
            return result;
        }

        /// <summary>
        /// Delete Application Feature and all affected by it
        /// </summary>
        /// <param name="applicationFeature"></param>
        public void DeleteApplicationFeature(ApplicationFeature applicationFeature)
        {
            // Only a null argument is rejected; an entity that this context does not track makes
            // Remove throw InvalidOperationException.
            if (applicationFeature == null)
                return;

            //Remove entity
            ApplicationFeatures.Remove(applicationFeature);
            SaveChanges();
        }

        /// <summary>
        /// Delete all application features
        /// </summary>
        public void DeleteAllApplicationFeatures()
        {
            //Get all ApplicationFeatures
            var applicationFeatures = GetAllApplicationFeatures().ToList();

            // Because GetAllApplicationFeatures is not filtered, this loop also removes
            // soft-deleted links.
            foreach (var applicationFeature in applicationFeatures)
            {
                ApplicationFeatures.Remove(applicationFeature);
                SaveChanges();
            }
        }

        /// <summary>
        /// Update Application Feature
        /// </summary>
        /// <param name="applicationFeature"></param>
        /// <returns></returns>
        public object UpdateApplicationFeature(ApplicationFeature applicationFeature)
        {
            // When no row matches the Id, Find returns null and the next line throws.
            var data = ApplicationFeatures.Find(applicationFeature.Id);
            data.ApplicationId = applicationFeature.ApplicationId;
            data.FeatureId = applicationFeature.FeatureId;
            SaveChanges();
            return data;
        }

        /// <summary>
        /// Get feature attribute
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public FeatureAttribute GetFeatureAttributeById(Guid id)
        {
            return FeatureAttributes.HideDeleted().FirstOrDefault(a => a.Id == id);
        }

        /// <summary>
        /// Get all feature attributes
        /// </summary>
        /// <returns></returns>
        public IQueryable<FeatureAttribute> GetAllFeatureAttributes()
        {
            // No HideDeleted filter, unlike GetFeatureAttributeById, so soft-deleted attributes
            // are included.
            return FeatureAttributes.AsQueryable();
        }

        /// <summary>
        /// Get Feature Attribute by Feature Id
        /// </summary>
        /// <param name="featureId"></param>
        /// <returns></returns>
        public IQueryable<FeatureAttribute> GetFeatureAttributeFeatureId(Guid featureId)
        {
            // Unfiltered query, so DeleteFeatureTemplate also cascades to soft-deleted attributes.
            return FeatureAttributes.Where(a => a.FeatureId == featureId);
        }

        /// <summary>
        /// Save Feature Attribute
        /// </summary>
        /// <param name="featureAttribute">Feature Attribute to be saved</param>
        /// <returns>ID of saved feature attribute</returns>
        public FeatureAttribute SaveFeatureAttribute(FeatureAttribute featureAttribute)
        {
            var result = FeatureAttributes.Add(featureAttribute);
            SaveChanges();
            return result;
        }

        /// <summary>
        /// Delete Feature Attribute and all affected by it
        /// </summary>
        /// <param name="featureAttribute"></param>
        public void DeleteFeatureAttribute(FeatureAttribute featureAttribute)
        {
            if (featureAttribute == null)
                return;
            if (featureAttribute.Id == Guid.Empty)
                return;

            // Delete triggers (i.e. User Licences, Organisation Licences)
            var userLicences = GetUserLicenceAttributeId(featureAttribute.Id).ToList();
            foreach (var licence in userLicences)
            {
                DeleteUserLicence(licence);
            }
            var organisationLicences = GetOrganisationLicenceAttributeId(featureAttribute.Id).ToList();
            foreach (var licence in organisationLicences)
            {
                DeleteOrganisationLicence(licence);
            }

            //Remove entity
            FeatureAttributes.Remove(featureAttribute);
            SaveChanges();
        }

        /// <summary>
        /// Delete all feature attributes
        /// </summary>
        public void DeleteAllFeatureAttributes()
        {
            //Get all FeatureAttributes
            var featureAttributes = GetAllFeatureAttributes().ToList();

            // Unlike the other DeleteAll methods, this one goes through the full per-attribute
            // cascade, so the licences tied to each attribute are removed as well.
            foreach (var featureAttribute in featureAttributes)
            {
                DeleteFeatureAttribute(featureAttribute);
            }
        }

        /// <summary>
        /// Update Feature Attribute
        /// </summary>
        /// <param name="featureAttribute"></param>
        /// <returns></returns>
        public object UpdateFeatureAttribute(FeatureAttribute featureAttribute)
        {
            // When no row matches the Id, Find returns null and the next line throws.
            var data = FeatureAttributes.Find(featureAttribute.Id);
            data.FeatureId = featureAttribute.FeatureId;
            data.AttributeName = featureAttribute.AttributeName;
            data.Default = featureAttribute.Default;
            SaveChanges();
            return data;
        }

        /// <summary>
        /// Get a User licence
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public UserLicence GetUserLicenceById(Guid id)
        {
            return UserLicences.HideDeleted().FirstOrDefault(a => a.Id == id);
        }

        /// <summary>
        /// Get all user licences
        /// </summary>
        /// <returns></returns>
        public IQueryable<UserLicence> GetAllUserLicences()
        {
            return UserLicences.HideDeleted().AsQueryable();
        }

        /// <summary>
        /// Get User Licence by Feature Id
        /// </summary>
        /// <param name="featureId"></param>
        /// <returns></returns>
        public IQueryable<UserLicence> GetUserLicenceFeatureId(Guid featureId)
        {
            return UserLicences.HideDeleted().Where(a => a.FeatureId == featureId);
        }

        /// <summary>
        /// Get User Licence by Feature Id and User Id
        /// </summary>
        /// <param name="featureId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public IQueryable<UserLicence> GetUserLicenceFeatureId(Guid featureId, Guid userId) 
        {
            // There is no uniqueness on feature and user, so this can match several licences, for
            // example one per attribute or application.
            return UserLicences.HideDeleted().Where(a => a.FeatureId == featureId && a.UserId == userId);
        }

        /// <summary>
        /// Get User Licence by User Id
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public IQueryable<UserLicence> GetUserLicenceUserId(Guid userId)
        {
            return UserLicences.HideDeleted().Where(a => a.UserId == userId);
        }

        /// <summary>
        /// Get User Licence by Attribute Id
        /// </summary>
        /// <param name="attributeId"></param>
        /// <returns></returns>
        public IQueryable<UserLicence> GetUserLicenceAttributeId(Guid attributeId)
        {
            return UserLicences.HideDeleted().Where(a => a.AttributeId == attributeId);
        }

        /// <summary>
        /// This matches by user, attribute and application but ignores FeatureId.
        /// </summary>
        public IQueryable<UserLicence> GetUserLicenceApplicationAndAttributeId(Guid userId, Guid attributeId, Guid applicationId)
        {
            return UserLicences.HideDeleted().Where(a => a.UserId == userId && a.AttributeId == attributeId && a.ApplicationId == applicationId);
        }

        /// <summary>
        /// This overload matches on all four keys, which is the narrowest licence lookup.
        /// </summary>
        public IQueryable<UserLicence> GetUserLicenceFeatureId(Guid featureId, Guid userId, Guid attributeId, Guid applicationId)
        {
            return UserLicences.HideDeleted().Where(a => a.FeatureId == featureId && a.UserId == userId && a.AttributeId == attributeId && a.ApplicationId == applicationId);
        }



        /// <summary>
        /// Save User Licence
        /// </summary>
        /// <param name="userLicence">User Licence to be saved</param>
        /// <returns>ID of saved user licence</returns>
        public UserLicence SaveUserLicence(UserLicence userLicence)
        {
            var result = UserLicences.Add(userLicence);
            SaveChanges();
            return result;
        }

        /// <summary>
        /// Delete User Licence
        /// </summary>
        /// <param name="userLicence"></param>
        public void DeleteUserLicence(UserLicence userLicence)
        {
            // Only a null argument is rejected; Remove throws for an entity that this context does
            // not track.
            if (userLicence == null)
                return;

            //Remove entity
            UserLicences.Remove(userLicence);
            SaveChanges();
        }

        /// <summary>
        /// Delete all user licences
        /// </summary>
        public void DeleteAllUserLicences()
        {
            //Get all UserLicences
            var userLicences = GetAllUserLicences().ToList();

            // Each licence is removed and saved one at a time, so if one save fails the earlier
            // ones stay deleted. GetAllUserLicences uses HideDeleted, so soft-deleted licences
            // remain.
            foreach (var userLicence in userLicences)
            {
                UserLicences.Remove(userLicence);
                SaveChanges();
            }
        }

        /// <summary>
        /// Update User Licence
        /// </summary>
        /// <param name="userLicence"></param>
        /// <returns></returns>
        public object UpdateUserLicence(UserLicence userLicence)
        {
            // When no row matches the Id, Find returns null and the next line throws. All five
            // keys are overwritten, so a partly filled argument clears the fields it leaves unset.
            var data = UserLicences.Find(userLicence.Id);
            data.UserId = userLicence.UserId;
            data.FeatureId = userLicence.FeatureId;
            data.AttributeId = userLicence.AttributeId;
            data.Default = userLicence.Default;
            data.ApplicationId = userLicence.ApplicationId;
            SaveChanges();
            return data;
        }
#endregion
    }

    
}
