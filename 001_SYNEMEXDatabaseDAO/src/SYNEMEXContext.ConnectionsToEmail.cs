/*
 * Declares one slice of the EF6 context, grouped by feature: connections, authentication,
 * automated reports, assessment schedules, component templates, courses, events, dashboards, data
 * warehouse, discounts, email templates, email and assessment criteria. Most groups pair IDbSet
 * properties, which the DbContext fills when it is constructed, with a static helper that adds
 * mapping configurations to a DbModelBuilder. The helpers change nothing by themselves: they only
 * affect the model when they are called on the builder while the model is being created, and EF6
 * then caches that model for the context type. DatawarehouseWipeAsync works outside the model,
 * sending raw batched DELETE statements through the context's Database object to empty the dw_
 * tables in a fixed order.
 */
using SYNEMEX.Database.DAO.Components.Connections.Models.Mapping;
using SYNEMEX.Database.DAO.Components.Dashboards.Configuration;
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Threading.Tasks;
using SYNEMEX.Database.DAO.Components.Connections.Models;
using SYNEMEX.Database.DAO.Components.Tasks.Models;
using SYNEMEX.Database.DAO.Components.Courses.Models;
using SYNEMEX.Database.DAO.Components.Events.Models;
using SYNEMEX.Database.DAO.Components.Discounts.Models;
using SYNEMEX.Database.DAO.Components.Dashboards.Models;
using SYNEMEX.Database.DAO.Models.Datawarehouse;
using SYNEMEX.Database.DAO.Models.Datawarehouse.Mapping;
using SYNEMEX.Database.DAO.Components.Email.Models;
using SYNEMEX.Database.DAO.Components.Dashboards.Mapping;
using SYNEMEX.Database.DAO.Components.Email.Models.Mapping;
using SYNEMEX.Database.DAO.Components.Events.Models.Mappings;
using SYNEMEX.Database.DAO.Components.Courses.Models.Mappings;
using SYNEMEX.Database.DAO.Components.EmailGeneration.Models;
using SYNEMEX.Database.DAO.Components.EmailGeneration.Models.Mappings;
using SYNEMEX.Database.DAO.Components.Discounts.Models.Mapping;
using SYNEMEX.Database.DAO.Components.Authentication.Models;
using SYNEMEX.Database.DAO.Components.Authentication.Mappings;
using SYNEMEX.Database.DAO.Components.AssessmentSchedule.Models;
using SYNEMEX.Database.DAO.Components.AssessmentSchedule.Models.Mapping;
using SYNEMEX.Database.DAO.Components.AutomatedReporting.Models;
using SYNEMEX.Database.DAO.Components.AutomatedReporting.Mappings;
using SYNEMEX.Database.DAO.Components.ComponentTemplate.Models;
using SYNEMEX.Database.DAO.Components.ComponentTemplate.Models.Mapping;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;

namespace SYNEMEX.Database.DAO
{
    public partial class SYNEMEXContext : DbContext
    {
        //Connection
        public IDbSet<ConnectionProperty> ConnectionProperties { get; set; }
        public IDbSet<ConnectionOrganisation> ConnectionOrganisations { get; set; }
        public IDbSet<ConnectionSyncHistory> ConnectionSyncHistories { get; set; }
        public IDbSet<ConnectionRole> ConnectionRoles { get; set; }

        /// <summary>
        /// Adds five connection mappings to the builder it is given; the builder holds them until
        /// the model is built, so calling this after the model already exists for this context type
        /// does not change it.
        /// </summary>
        private static void ModelBuilderConfigurations_Connections(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new ConnectionMap());
            modelBuilder.Configurations.Add(new ConnectionUserMap());
			modelBuilder.Configurations.Add(new ConnectionPropertyMap());
            modelBuilder.Configurations.Add(new ConnectionOrganisationMap());
            modelBuilder.Configurations.Add(new ConnectionRoleMap());
		}

        //Authentication
        public IDbSet<AuthToken> AuthToken { get; set; }

        /// <summary>
        /// Registers the single token mapping; like the other helpers, it keeps no state of its own
        /// and changes only the builder passed in.
        /// </summary>
        private static void ModelBuilderConfigurations_AuthToken(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new AuthTokenMap());
        }

        //AutomatedReports
        public IDbSet<AutomatedReport> AutomatedReports { get; set; }

        public IDbSet<ReportRecipient> Recipients { get; set; }
        public IDbSet<DashboardSnapshot> DashboardSnapshots { get; set; }

        private static void ModelBuilderConfigurations_AReport(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new AutomatedReportManagerMap());
            modelBuilder.Configurations.Add(new ReportRecipientMap());
            modelBuilder.Configurations.Add(new DashboardSnapshotMap());
        }

        //AssessmentSchedule
        public IDbSet<AssessmentSchedule> AssessmentSchedules { get; set; }

        public IDbSet<AssessmentScheduleUser> AssessmentScheduleUsers { get; set; }

        public IDbSet<AssessmentScheduleUserDeadline> AssessmentScheduleUserDeadlines { get; set; }

        private static void ModelBuilderConfigurations_AssessmentScheduleTemplate(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new AssessmentScheduleMap());
            modelBuilder.Configurations.Add(new AssessmentScheduleUserMap());
            modelBuilder.Configurations.Add(new AssessmentScheduleUserDeadlineMap());
        }

        //ComponentTemplate
        private static void ModelBuilderConfigurations_ComponentTemplate(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new TemplateItemMap());
            modelBuilder.Configurations.Add(new TemplateChildMap());
        }

        //Courses
        public IDbSet<Course> Courses { get; set; }
        public IDbSet<CourseFutureBooking> CourseFutureBookings { get; set; }
        public IDbSet<ExtensionRule> ExtensionRule { get; set; }


        private static void ModelBuilderConfigurations_Courses(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new CourseMap());
            modelBuilder.Configurations.Add(new CourseFutureBookingMap());
            modelBuilder.Configurations.Add(new ExtensionRuleMap()); 
        }

        //Events
        public IDbSet<Event> Event { get; set; }
        public IDbSet<EventCourse> EventCourse { get; set; }
        public IDbSet<EventUser> EventUser { get; set; }
        public IDbSet<EventType> EventType { get; set; }

        private static void ModelBuilderConfigurations_Events(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new EventMap());
            modelBuilder.Configurations.Add(new EventCourseMap());
            modelBuilder.Configurations.Add(new EventTypeMap());
            modelBuilder.Configurations.Add(new EventUserMap()); 
        }

        //Dashboards
        public virtual IDbSet<Interaction> Interactions { get; set; }
        /// <summary>
        /// The dashboard sets are declared virtual, unlike the sets in the other groups, so a
        /// derived context or a mocking library can replace them, for example with in-memory sets
        /// in tests.
        /// </summary>
        public virtual IDbSet<Dashboard> Dashboards { get; set; }
        public virtual IDbSet<DashboardUser> DashboardUsers { get; set; }
        public virtual IDbSet<Widget> Widgets { get; set; }
        public virtual IDbSet<InteractionOption> InteractionOptions { get; set; }

        public virtual IDbSet<CompletionTarget> CompletionTargets { get; set; }
        public virtual IDbSet<WidgetCompletionTarget> WidgetCompletionTargets { get; set; }
        public virtual IDbSet<DashboardSetting> DashboardSettings { get; set; }
        public virtual IDbSet<AssessmentLink> AssessmentLinks { get; set; }
        public virtual IDbSet<AssessmentVersion> AssessmentVersions { get; set; }
        public virtual IDbSet<ProgressTarget> ProgressTargets { get; set; }

        private static void ModelBuilderConfigurations_Dashboards(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new DashboardUserMap());
            modelBuilder.Configurations.Add(new InteractionConfiguration());
            modelBuilder.Configurations.Add(new InteractionOptionConfiguration());
            modelBuilder.Configurations.Add(new WidgetConfiguration()); 
        }

        //Data Warehouse
        public IDbSet<dw_RunLog> dw_Logs { get; set; }
        /// <summary>
        /// These sets give typed access to data warehouse rows, but DatawarehouseWipeAsync below
        /// names the tables with literal strings, so a table renamed in a mapping must also be
        /// renamed there.
        /// </summary>
        public IDbSet<dw_Organisation> dw_Organisations { get; set; }
        public IDbSet<dw_Cohort> dw_Cohorts { get; set; }
        public IDbSet<dw_User> dw_Users { get; set; }
        public IDbSet<dw_AllocatedAssessment> dw_AllocatedAssessment { get; set; }
        public IDbSet<dw_Part> dw_Parts { get; set; }
        public IDbSet<dw_Section> dw_Sections { get; set; }
        public IDbSet<dw_Item> dw_Items { get; set; }
        public IDbSet<dw_Interaction> dw_Interactions { get; set; }
        public IDbSet<dw_InteractionChoice> dw_InteractionChoices { get; set; }
        public IDbSet<dw_InteractionMapping> dw_InteractionMappings { get; set; }
        public IDbSet<dw_AllocatedAssessmentResponse> dw_AllocatedAssessmentResponses { get; set; }
        public IDbSet<dw_AllocatedAssessmentResponseItemResult> dw_AllocatedAssessmentResponseItems { get; set; }
        public IDbSet<dw_AllocatedAssessmentResponseInteractionResult> dw_AllocatedAssessmentResponseInteractions { get; set; }
        public IDbSet<dw_BlogPost> dw_BlogPosts { get; set; }
        public IDbSet<dw_BlogPostComment> dw_BlogPostComments { get; set; }
        public IDbSet<dw_AllocatedAssessmentResponseComment> dw_ResponseComments { get; set; }
        public IDbSet<dw_InteractionChoiceInteractionMapping> dw_InteractionChoiceInteractionMapping { get; set; }

        private static void ModelBuilderConfigurations_DataWarehouse(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new dw_SectionMap());
            modelBuilder.Configurations.Add(new dw_AllocatedAssessmentMap());
            modelBuilder.Configurations.Add(new dw_AllocatedAssessmentResponseMap());
            modelBuilder.Configurations.Add(new dw_BlogPostMap());
            modelBuilder.Configurations.Add(new dw_CohortMap());
            modelBuilder.Configurations.Add(new dw_InteractionChoiceMap());
            modelBuilder.Configurations.Add(new dw_ItemMap());
            modelBuilder.Configurations.Add(new dw_InteractionChoiceInteractionMappingMap());
        }

        /// <summary>
        /// Empties every data warehouse table by repeatedly deleting at most amountPerDelete rows
        /// from each one, so no single statement removes more than that many rows. Statements run
        /// one at a time in the listed order, and each await finishes before the next begins. Each
        /// ExecuteSqlCommandAsync is its own command, so if one throws, batches already deleted
        /// stay deleted unless the caller holds an open transaction, and the exception reaches the
        /// caller instead of a result.
        /// </summary>
        public async Task<bool> DatawarehouseWipeAsync(int? amountPerDelete = 1000)
        {
            // Starts at 1 so that the first pass always runs; each pass then resets the count to 0
            // and adds up the rows deleted from every table.
            int deleteCount = 1;
            // The batch size is written into the SQL text once, and {0} and {1} are filled for
            // each table by string.Format. With the default of 1000, a call becomes DELETE TOP
            // (1000) FROM [dw_Item] WHERE 1=1, where the always-true clause lets SQL Server remove
            // any 1000 rows, in no set order.
            string sql = "DELETE TOP (" + amountPerDelete.ToString() + ") FROM {0} WHERE {1}";

            // Each pass deletes up to one batch from each of the thirteen tables, and the loop
            // stops only after a pass deletes nothing from any of them. For example, with 2500
            // rows left only in dw_Item and a batch of 1000, the passes remove 1000, 1000 and 500,
            // then a fourth pass returns 0 and ends the loop.
            while (deleteCount > 0)
            {
                deleteCount = 0;
                // Each pass visits the tables in this order, from the response and mapping results
                // through items, sections and parts to responses and blog posts. The tables in the
                // second loop are not touched until every one of these thirteen is empty.
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_AllocatedAssessmentResponseInteractionResult]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_AllocatedAssessmentResponseItemResult]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_InteractionChoiceInteractionMapping]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_InteractionMapping]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_InteractionChoice]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_Item]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_Section]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_Part]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_Interaction]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_AllocatedAssessmentResponseComment]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_AllocatedAssessmentResponse]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_BlogPostComment]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_BlogPost]", "1=1"));
            }

            // Reset to 1 so the second loop runs at least once. Allocated assessments, run logs,
            // users, cohorts and organisations are deleted only after the first loop has emptied
            // the tables above. This loop ends the same way, on a pass that deletes no rows.
            deleteCount = 1;
            while(deleteCount > 0)
            {
                deleteCount = 0;
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_AllocatedAssessment]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_RunLog]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_User]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_Cohort]", "1=1"));
                deleteCount += await Database.ExecuteSqlCommandAsync(string.Format(sql, "[dw_Organisation]", "1=1"));
            }

            // Reached only after both loops finish, so the method never returns false, and
            // failures surface as exceptions from the SQL calls. With amountPerDelete set to 0,
            // every TOP (0) statement deletes nothing, so both loops end after one pass and true
            // is returned with all rows still present.
            return true;
        }

        //Discounts
        public IDbSet<Discounts> Discounts { get; set; }
        public IDbSet<DiscountUsage> DiscountUsage { get; set; }

        private static void ModelBuilderConfigurations_Discounts(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new DiscountsMap());
            modelBuilder.Configurations.Add(new DiscountUsageMap());
        }

        // EmailTemplates
        public IDbSet<EmailTemplate> EmailTemplates { get; set; }
        public IDbSet<EmailTemplateType> EmailTemplateTypes { get; set; }
        public IDbSet<PreviewDataToken> PreviewDataTokens { get; set; }
        public IDbSet<Token> Tokens { get; set; }

        private static void ModelBuilderConfigurations_EmailTemplates(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new EmailTemplateMap());
            modelBuilder.Configurations.Add(new EmailTemplateTypeMap());
            modelBuilder.Configurations.Add(new PreviewDataTokenMap());
            modelBuilder.Configurations.Add(new TokenMap());
        }

        //Email
        public IDbSet<EmailProvider> EmailProviders { get; set; }

        public IDbSet<EmailProviderProperty> EmailProviderProperties { get; set; }
        public IDbSet<EmailOverride> EmailOverrides { get; set; }
        public IDbSet<EmailOverrideProviderProperty> EmailOverrideProviderProperties { get; set; }
        public IDbSet<TriggeredEmail> TriggeredEmails { get; set; }
        public IDbSet<TriggeredEmailProviderProperty> TriggeredEmailProviderProperties { get; set; }
        public IDbSet<TriggeredEmailTrigger> TriggeredEmailTriggers { get; set; }
        public IDbSet<TriggeredEmailHistory> TriggeredEmailHistories { get; set; }
        public IDbSet<EmailUserLink> EmailUserlink { get; set; }
        public IDbSet<EmailUnsubscribed> EmailUnsubscribed { get; set; }
        public IDbSet<EmailAddress> EmailAddresses { get; set; }
        public IDbSet<EmailVerification> EmailVerifications { get; set; }

        /// <summary>
        /// This helper is public, unlike the other configuration helpers, so code outside this
        /// class can apply the email mappings to a builder of its own. It registers one map for
        /// each of the twelve email entity sets above, in a different order from the set
        /// declarations.
        /// </summary>
        public static void ModelBuilderConfigurations_Email(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new EmailProviderMap());
            modelBuilder.Configurations.Add(new EmailProviderPropertyMap());
            modelBuilder.Configurations.Add(new EmailOverrideMap());
            modelBuilder.Configurations.Add(new EmailOverrideProviderPropertyMap());
            modelBuilder.Configurations.Add(new TriggeredEmailMap());
            modelBuilder.Configurations.Add(new TriggeredEmailHistoryMap());
            modelBuilder.Configurations.Add(new TriggeredEmailTriggerMap());
            modelBuilder.Configurations.Add(new TriggeredEmailProviderPropertyMap());
            modelBuilder.Configurations.Add(new EmailUserLinkMap());
            modelBuilder.Configurations.Add(new EmailUnsubscribedMap());
            modelBuilder.Configurations.Add(new EmailAddressMap());
            modelBuilder.Configurations.Add(new EmailVerificationMap());
        }

        //AssessmentCriteria
        public IDbSet<AssessmentCriteria> AssessmentCriterias { get; set; }
    }
}
