/*
 * Declares entity sets for the framework manager, resources, integrations, job roles, library
 * metadata, localization, API logging, membership upgrade, email recipient and mentor response
 * data, and supplies one static helper per area that adds that area's mapping configurations to a
 * DbModelBuilder. The helpers only register mappings, so they take effect only if they run while
 * the model is being built. Two instance methods handle email recipient rows, looked up by user id
 * and allocated assessment response id. Each opens, saves and disposes its own new SYNEMEXContext,
 * so pending changes on the calling instance are neither seen nor saved by them.
 */
using SYNEMEX.Database.DAO.Components.Assessment.Models.Mapping;
using SYNEMEX.Database.DAO.Components.EmailRecipients.Models;
using SYNEMEX.Database.DAO.Components.EmailRecipients.Models.Mapping;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models.Mappings;
using SYNEMEX.Database.DAO.Components.Integrations.Models;
using SYNEMEX.Database.DAO.Components.Integrations.Models.Mappings;
using SYNEMEX.Database.DAO.Components.JobRoles.Models;
using SYNEMEX.Database.DAO.Components.JobRoles.Models.Mappings;
using SYNEMEX.Database.DAO.Components.Localization.Models;
using SYNEMEX.Database.DAO.Components.Localization.Models.Mappings;
using SYNEMEX.Database.DAO.Components.Logging.Models;
using SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models;
using SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping;
using SYNEMEX.Database.DAO.Components.MentorResponses;
using SYNEMEX.Database.DAO.Models.Library;
using SYNEMEX.Database.DAO.Models.Library.Mapping;
using System;
using System.Data.Entity;
using System.Linq;
namespace SYNEMEX.Database.DAO
{
    public partial class SYNEMEXContext : DbContext
    {
        #region  Framework Manager
        public IDbSet<Competency> Competencies { get; set; }
        public IDbSet<CompetencyCatalogue> CompetencyCatalogues { get; set; }
        public IDbSet<FrameworkDefault> FrameworkDefaults { get; set; }
        public IDbSet<FrameworkStyle> FrameworkStyles { get; set; }
        public IDbSet<FrameworkTemplate> FrameworkTemplates { get; set; }
        public IDbSet<TargetCriteria> TargetCriterias { get; set; }
        public IDbSet<LevelDefault> LevelDefaults { get; set; }
        public IDbSet<Threshold> Thresholds { get; set; }
        public IDbSet<SupportiveText> SupportiveTexts { get; set; }
        public IDbSet<DefaultLevelColour> DefaultLevelColours { get; set; }
        public IDbSet<ActionPlan> ActionPlan { get; set; }
        public IDbSet<ActionPlanUser> ActionPlanUser { get; set; }

        /// <summary>
        /// Adds the framework manager mappings, plus AssessmentCriteriaMap, which has no matching
        /// set declared in this part. The maps in this group use fully qualified names, which ties
        /// them to the FrameworkManager mapping namespace whatever else the using list brings in.
        /// </summary>
        private static void ModelBuilderConfigurations_FrameworkManager(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new AssessmentCriteriaMap());
            modelBuilder.Configurations.Add(new CompetencyMap());
            modelBuilder.Configurations.Add(new CompetencyCatalogueMap());
            modelBuilder.Configurations.Add(new FrameworkDefaultMap());
            modelBuilder.Configurations.Add(new FrameworkStyleMap());
            modelBuilder.Configurations.Add(new FrameworkTemplateMap());
            modelBuilder.Configurations.Add(new TargetCriteriaMap());
            modelBuilder.Configurations.Add(new LevelDefaultMap());
            modelBuilder.Configurations.Add(new ThresholdMap());
            modelBuilder.Configurations.Add(new Components.FrameworkManager.Models.Mappings.SupportiveTextMap());
            modelBuilder.Configurations.Add(new Components.FrameworkManager.Models.Mappings.DefaultLevelColourMap());
            modelBuilder.Configurations.Add(new ActionPlanMap());
            modelBuilder.Configurations.Add(new Components.FrameworkManager.Models.Mappings.ActionPlanUserMap());
        }
        #endregion
        public IDbSet<Resource> Resources { get; set; }

        /// <summary>
        /// ResourceMap is the only configuration added here, which pairs it with the Resources set
        /// above.
        /// </summary>
        private static void ModelBuilderConfigurations_InputOutput(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new ResourceMap());
        }
        #region Integration Manager
        public IDbSet<Integration> Integration { get; set; }
        public IDbSet<IntegrationQueue> IntegrationQueue { get; set; }
        public IDbSet<IntegrationAssessment> IntegrationAssessment { get; set; }
        public IDbSet<IntegrationUserSystem> IntegrationUserSystem { get; set; }

        /// <summary>
        /// Adds one mapping configuration for each of the four integration sets above.
        /// </summary>
        private static void ModelBuilderConfigurations_Integration(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new IntegrationMap());
            modelBuilder.Configurations.Add(new IntegrationQueueMap());
            modelBuilder.Configurations.Add(new IntegrationAssessmentMap());
            modelBuilder.Configurations.Add(new IntegrationUserSystemMap());
        }
        #endregion
        public IDbSet<JobRole> JobRoles { get; set; }
        public IDbSet<Requirement> Requirements { get; set; }
        public IDbSet<JobRoleUser> JobRoleUsers { get; set; }

        /// <summary>
        /// Adds one map for each job role set: the roles, their requirements and the users linked
        /// to them.
        /// </summary>
        private static void ModelBuilderConfigurations_JobRoles(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new JobRoleMap());
            modelBuilder.Configurations.Add(new RequirementMap());
            modelBuilder.Configurations.Add(new JobRoleUserMap());
        }
        public IDbSet<tbl_metaDataItems> MetaDataItems { get; set; }
        public IDbSet<tbl_relationshipLinks> RelationshipLinks { get; set; }
        /// <summary>
        /// Adds maps for the tbl_metaDataItems and tbl_relationshipLinks entities behind the
        /// MetaDataItems and RelationshipLinks sets.
        /// </summary>
        private static void ModelBuilderConfigurations_Library(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new tbl_metaDataItemsMap());
            modelBuilder.Configurations.Add(new tbl_relationshipLinksMap());
        }
        public IDbSet<LocalizationSettings> LocalizationSettings { get; set; }

        private static void ModelBuilderConfigurations_LocalizationSettings(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new LocalizationSettingsMap());
        }

        public virtual IDbSet<APILog> Logging_API { get; set; }

        /// <summary>
        /// APILogMap configures the entity exposed through the Logging_API set.
        /// </summary>
        private static void ModelBuilderConfigurations_Logging(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new APILogMap());
        }
        #region  MembershipUpgrade
        public virtual IDbSet<mu_Assessment> mu_Assessment { get; set; }
        public virtual IDbSet<mu_AssessmentResult> mu_AssessmentResult { get; set; }
        public virtual IDbSet<mu_Level> mu_Level { get; set; }
        public virtual IDbSet<mu_Notes> mu_Notes { get; set; }
        public virtual IDbSet<mu_Evidence> mu_Evidence { get; set; }
        public virtual IDbSet<mu_Mandatory> mu_Mandatory { get; set; }
        public virtual IDbSet<mu_Subscription> mu_Subscription { get; set; }
        public virtual IDbSet<mu_PersonalDetails> mu_PersonalDetails { get; set; }
        public virtual IDbSet<mu_EmploymentDetails> mu_EmploymentDetails { get; set; }
        public virtual IDbSet<mu_Area> mu_Area { get; set; }
        public virtual IDbSet<mu_SubscriptionApplication> mu_SubscriptionApplication { get; set; }
        public virtual IDbSet<mu_SubscriptionAreas> mu_SubscriptionAreas { get; set; }
        public virtual IDbSet<mu_PaymentDetails> mu_PaymentDetails { get; set; }
        public virtual IDbSet<mu_PaymentMethods> mu_PaymentMethods { get; set; }
        public virtual IDbSet<mu_AdminNotes> mu_AdminNotes { get; set; }
        public virtual IDbSet<mu_Log> mu_Log { get; set; }
        public virtual IDbSet<mu_UpgradePayment> mu_UpgradePayment { get; set; }
        public virtual IDbSet<mu_ApplicationFee> mu_ApplicationFee { get; set; }
        public virtual IDbSet<mu_CurrentExpiry> mu_CurrentExpiry { get; set; }
        /// <summary>
        /// Unlike the mu_ sets above, these three properties are not named after their entity
        /// types, so code must use the Mu_ plural names.
        /// </summary>
        public virtual IDbSet<mu_AreaEvent> Mu_AreaEvents { get; set; }
        public virtual IDbSet<mu_PodAssessment> Mu_PodAssessments { get; set; }
        public virtual IDbSet<mu_PodAssessmentResults> Mu_PodAssessmentResults { get; set; }

        /// <summary>
        /// Adds one mapping for each of the twenty-two mu_ entity types declared above. The order
        /// differs from the property order, for example the result map comes before the assessment
        /// map.
        /// </summary>
        private static void ModelBuilderConfigurations_MembershipUpgrade(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new mu_AssessmentResultMap());
            modelBuilder.Configurations.Add(new mu_AssessmentMap());
            modelBuilder.Configurations.Add(new mu_LevelMap());
            modelBuilder.Configurations.Add(new mu_NotesMap());
            modelBuilder.Configurations.Add(new mu_EvidenceMap());
            modelBuilder.Configurations.Add(new mu_AreaMap());
            modelBuilder.Configurations.Add(new mu_MandatoryMap());
            modelBuilder.Configurations.Add(new mu_SubscriptionMap());
            modelBuilder.Configurations.Add(new mu_PersonalDetailsMap());
            modelBuilder.Configurations.Add(new mu_EmploymentDetailsMap());
            modelBuilder.Configurations.Add(new mu_AreaEventMap());
            modelBuilder.Configurations.Add(new mu_SubscriptionApplicationMap());
            modelBuilder.Configurations.Add(new mu_SubscriptionAreasMap());
            modelBuilder.Configurations.Add(new mu_PaymentDetailsMap());
            modelBuilder.Configurations.Add(new mu_PaymentMethodsMap());
            modelBuilder.Configurations.Add(new mu_AdminNotesMap());
            modelBuilder.Configurations.Add(new mu_LogMap());
            modelBuilder.Configurations.Add(new mu_UpgradePaymentMap());
            modelBuilder.Configurations.Add(new mu_ApplicationFeeMap());
            modelBuilder.Configurations.Add(new mu_CurrentExpiryMap());
            modelBuilder.Configurations.Add(new mu_PodAssessmentMap());
            modelBuilder.Configurations.Add(new mu_PodAssessmentResultsMap());
        }

        #endregion

        #region MiniCEX
        public IDbSet<EmailRecipient> EmailRecipients { get; set; }
        public virtual IDbSet<EmailFrequency> EmailFrequency { get; set; }
        public virtual IDbSet<EmailReminder> EmailReminder { get; set; }
        public virtual IDbSet<JoiningInstructionEmails> JoiningInstructionEmail { get; set; }
        //*****************************EMAIL RECIPIENTS METHODS*********************************//
        /// <summary>
        /// Checks to see if the email recipient already exists, updates where email already exists and inserts if 
        /// the details dont already exist
        /// </summary>
        /// <param name="userId">
        /// The user for whom the completion email is dispatched
        /// </param>
        /// <param name="allocatedAssessmentresponseId">
        /// The allocated assessment response the recipient belongs to
        /// </param>
        /// <param name="email">
        /// The email address to send the completion email to
        /// </param>
        public void AddEmailRecipient(Guid userId, int allocatedAssessmentresponseId, String email)
        {
            // A fresh context is created here rather than using this instance. The row is loaded,
            // changed and saved in isolation, and it is disposed when the using block ends.
            using (var context = new SYNEMEXContext())
            {
                // The recipient is keyed by the pair of response id and user id. If several rows
                // share that pair, only the first one returned is checked or updated.
                var emailRecipient = context.EmailRecipients.FirstOrDefault(ma => ma.AllocatedAssessmentResponseId == allocatedAssessmentresponseId && ma.UserId == userId);
                if (emailRecipient != null && emailRecipient.Email != email)
                {
                    emailRecipient.Email = email;
                    // The entity is already tracked after the query. Setting Modified explicitly
                    // makes Entity Framework treat every property of the row as changed in the
                    // update.
                    context.Entry(emailRecipient).State = System.Data.Entity.EntityState.Modified;
                }
                else if (emailRecipient == null)
                {
                    // A new row gets only the three supplied values. Any other column, such as
                    // Sent, keeps its default until AddEmailSentVerification sets it.
                    context.EmailRecipients.Add(new Components.EmailRecipients.Models.EmailRecipient
                    {
                        AllocatedAssessmentResponseId = allocatedAssessmentresponseId,
                        Email = email,
                        UserId = userId
                    });
                }
                // This runs on all three paths. When the address was unchanged there are no
                // pending changes, so the call writes nothing.
                context.SaveChanges();
            }
        }
        // method to record that email was sent so it is represented in the UI
        public void AddEmailSentVerification(Guid userId, int allocatedAssessmentResponseId)
        {
            using (var context = new SYNEMEXContext())
            {
                // The lookup uses the same key pair as AddEmailRecipient, so both methods act on
                // the same first matching row.
                var emailRecipient = context.EmailRecipients.FirstOrDefault(ma => ma.AllocatedAssessmentResponseId == allocatedAssessmentResponseId && ma.UserId == userId);
                if (emailRecipient != null)
                {
                    // Sent is set to true even if it already was, and there is no way to set it
                    // back to false here. Calling this repeatedly leaves the same state.
                    emailRecipient.Sent = true;
                    context.Entry(emailRecipient).State = System.Data.Entity.EntityState.Modified;
                }
                // When no recipient was found, this save has nothing to write.
                context.SaveChanges();
            }
        }
        /// <summary>
        /// Adds maps for the four email entity types declared in this region: recipients,
        /// frequency, reminders and joining instruction emails.
        /// </summary>
        private static void ModelBuilderConfigurations_Minicex(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new EmailRecipientMap());
            modelBuilder.Configurations.Add(new EmailFrequencyMap());
            modelBuilder.Configurations.Add(new EmailReminderMap());
            modelBuilder.Configurations.Add(new JoiningInstructionEmailsMap());
        }   
        #endregion

        /// <summary>
        /// This set is declared outside every region, and none of the helpers in this part adds a
        /// configuration for it.
        /// </summary>
        public virtual IDbSet<MentorResponses> MentorResponses { get; set; }
    }
}
