/*
 * Builds the Entity Framework 6 model for SYNEMEXContext, adds audit stamping to saves, and
 * provides a raw SQL helper that returns indented organisation lists. OnModelCreating first gives
 * every entity an "ef_" table name and removes both cascade-delete conventions. It then calls one
 * static registration helper per component, and each helper adds that component's mapping classes,
 * so a map takes effect only when its helper is called from there. The SaveChanges override
 * detects changes, walks the added, modified and deleted entity entries whose types implement the
 * stamping or tracking interfaces, and fills their create, delete and update fields from one
 * shared UTC time and user id. It turns qualifying deletes into updates and only then calls the
 * base save, while SaveChanges(bool) and SaveChangesAsync(bool) let callers skip this stamping.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using SYNEMEX.Database.DAO.Components.Messages.Models;
using SYNEMEX.Database.DAO.Components.Messages.Models.Mapping;
using SYNEMEX.Database.DAO.Components.Organisations.DAOModels;
using SYNEMEX.Database.DAO.Components.Payments.Models;
using SYNEMEX.Database.DAO.Components.Payments.Models.Mapping;
using SYNEMEX.Database.DAO.Components.PrintTemplates.Models;
using SYNEMEX.Database.DAO.Components.QBActions.Mappings;
using SYNEMEX.Database.DAO.Components.QBActions.Models;
using SYNEMEX.Database.DAO.Components.ResponsesData.Models;
using SYNEMEX.Database.DAO.Components.ResponsesData.Mappings;
using SYNEMEX.Database.DAO.Components.Rules.Models;
using SYNEMEX.Database.DAO.Components.Rules.Models.Mapping;
using SYNEMEX.Database.DAO.Components.Search.Models;
using SYNEMEX.Database.DAO.Components.Search.Models.Mapping;
using SYNEMEX.Database.DAO.Components.SSRS.Models.Mapping;
using SYNEMEX.Database.DAO.Components.Tags.Models;
using SYNEMEX.Database.DAO.Components.Tags.Models.Mapping;
using SYNEMEX.Database.DAO.Components.Tasks.Models.Mappings;
using SYNEMEX.Database.DAO.Components.Teams.Models;
using SYNEMEX.Database.DAO.Components.Teams.Models.Mapping;
using SYNEMEX.Database.DAO.Components.Telephones.Models;
using SYNEMEX.Database.DAO.Components.Telephones.Models.Mapping;
using SYNEMEX.Database.DAO.Components.UserAttributes.Models;
using SYNEMEX.Database.DAO.Components.UserAttributes.Models.Mapping;
using SYNEMEX.Database.DAO.Components.WordpressIntergration.Models;
using SYNEMEX.Database.DAO.Components.WordpressIntergration.Models.Mapping;
using SYNEMEX.Database.DAO.Interfaces;
using SYNEMEX.Database.DAO.Models.Organisations;
using SYNEMEX.Database.DAO.Models.VLE;
using SYNEMEX.Database.DAO.Models.VLE.Mapping;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;

#endregion

namespace SYNEMEX.Database.DAO
{
    public partial class SYNEMEXContext : DbContext
    {
        public List<IndentedOrganisationModel> IndentedOrganisationList(Guid orgId, int? type = null, string indentString = " ")
        {
            return
                Database.SqlQuery<IndentedOrganisationModel>(OrgIndentSql, new SqlParameter("@rootId", orgId), new SqlParameter("@typeId", type.HasValue ? (SqlInt32)type.Value : SqlInt32.Null), new SqlParameter("@indentString", indentString))
                    .ToList();
        }

        /// <summary>
        /// Same query and parameters as IndentedOrganisationList, awaited through ToListAsync. New
        /// SqlParameter objects are built on each call because one SqlParameter cannot belong to
        /// two commands at once.
        /// </summary>
        public async Task<List<IndentedOrganisationModel>> IndentedOrganisationListAsync(Guid orgId, int? type = null, string indentString = " ")
        {
            return
                await
                    Database.SqlQuery<IndentedOrganisationModel>(OrgIndentSql, new SqlParameter("@rootId", orgId), new SqlParameter("@typeId", type.HasValue ? (SqlInt32)type.Value : SqlInt32.Null), new SqlParameter("@indentString", indentString))
                        .ToListAsync();
        }

        public virtual IDbSet<PaymentVAT> PaymentVat { get; set; }
        public virtual IDbSet<PaymentEmailRecipients> PaymentEmailRecipients { get; set; }

        /// <summary>
        /// Called only from OnModelCreating. EF6 builds the model once per context type and caches
        /// it, so maps added here take effect for the whole app domain from the first use of the
        /// context.
        /// </summary>
        private static void ModelBuilderConfigurations_PaymentVat(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new PaymentVATMap());
            modelBuilder.Configurations.Add(new PaymentEmailRecipientsMap());
        }

        public virtual IDbSet<PrintTemplate> PrintTemplates { get; set; }
        public virtual IDbSet<FormatRule> FormatRules { get; set; }

        private static void ModelBuilderConfigurations_PrintTemplates(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new Components.PrintTemplates.Mappings.PrintTemplateMap());
            modelBuilder.Configurations.Add(new Components.PrintTemplates.Mappings.FormatRuleMap());
        }

        public virtual IDbSet<QbQuestionAction> QuestionActions { get; set; }
        public virtual IDbSet<QbActionsInAssessments> QuestionActionsInAssessments { get; set; }

        private static void ModelBuilderConfigurations_QAction(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new QbActionMap());
            modelBuilder.Configurations.Add(new QbActionInAssessmentsMap());
        }

        public virtual IDbSet<ResponseData> ResponseData { get; set; }
        public virtual IDbSet<ResponseProcessed> ResponseProcessed { get; set; }

        private static void ModelBuilderConfigurations_ResponseData(DbModelBuilder modelBuilder)
        {
            // Only the ResponseProcessed map is added in this helper. The ResponseData set gets no
            // map from this method.
            modelBuilder.Configurations.Add(new ResponseProcessedMap()); // Configures mapping for ResponseProcessed
        }

        public IDbSet<ResponseSearch> ResponseSearch { get; set; }
        public IDbSet<ResponseSearchResponses> ResponseSearchResponses { get; set; }

        private static void ModelBuilderConfigurations_Search(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new ResponseSearchMap()); //Configures Response Search
            modelBuilder.Configurations.Add(new ResponseSearchResponsesMap()); // Configures ResponseSearchResponses
        }

        public virtual IDbSet<DeploymentAssessment> DeploymentAssessment { get; set; }
        public virtual IDbSet<DeploymentProfile> DeploymentProfile { get; set; }
        public virtual IDbSet<DeploymentGroup> DeploymentGroup { get; set; }
        public virtual IDbSet<DeploymentAssessmentSettings> DeploymentAssessmentSettings { get; set; }
        public virtual IDbSet<DeploymentAssessmentDeadline> DeploymentAssessmentDeadline { get; set; }
        public virtual IDbSet<DeadlineExtension> DeadlineExtension { get; set; }
        public virtual IDbSet<MentorAccountSettings> MentorAccountSettings { get; set; }

        private static void ModelBuilderConfigurations_Rules(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new DeploymentAssessmentMap());
            modelBuilder.Configurations.Add(new DeploymentProfileMap());
            modelBuilder.Configurations.Add(new DeploymentGroupMap());
            modelBuilder.Configurations.Add(new DeploymentAssessmentSettingsMap());
            modelBuilder.Configurations.Add(new DeploymentAssessmentDeadlineMap());
            modelBuilder.Configurations.Add(new DeadlineExtensionMap());
            modelBuilder.Configurations.Add(new MentorAccountSettingsMap());
        }

        /// <summary>
        /// Opens a private context that is disposed at the end of the using block, so ToList must
        /// materialise the results first. Include eager-loads DeadlineExtensions, so the collection
        /// can still be read after disposal, when lazy loading is no longer possible. The argument
        /// is matched against AllocatedAssessmentId, and no match gives an empty list.
        /// </summary>
        public static List<DeploymentAssessmentDeadline> GetDefaultGroupDeadlineForAllocatedAssessment(int allocatedAssessmentDeadline)
        {
            using (var context = new SYNEMEXContext())
            {
                return context.DeploymentAssessmentDeadline.Where(d => d.AllocatedAssessmentId == allocatedAssessmentDeadline).Include(d => d.DeadlineExtensions).ToList();
            }
        }

        public IDbSet<Components.SSRS.Models.Mapping.Report> Reports { get; set; }
        public IDbSet<Components.SSRS.Models.ReportRole> ReportRoles { get; set; }

        private static void ModelBuilderConfigurations_SSRS(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new ReportMap());
            modelBuilder.Configurations.Add(new ReportRoleMap());
        }

        public virtual IDbSet<Tag> Tag { get; set; }
        public virtual IDbSet<AssessmentResponseTagLink> AssessmentResponseTagLink { get; set; }

        private static void ModelBuilderConfigurations_Tag(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new TagMap());
            modelBuilder.Configurations.Add(new AssessmentResponseTagLinkMap());
        }

        public IDbSet<Components.Tasks.Models.Task> Tasks { get; set; }

        private static void ModelBuilderConfigurations_Tasks(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new TaskMap());
        }

        public IDbSet<Team> Teams { get; set; }
        public IDbSet<Viewer> Viewers { get; set; }


        private static void ModelBuilderConfigurations_Teams(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new TeamMap());
            modelBuilder.Configurations.Add(new ViewerMap());
        }

        public virtual IDbSet<Telephone> Telephones { get; set; }

        private static void ModelBuilderConfigurations_Telephone(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new TelephoneMap());
        }

        public IDbSet<Components.UserAttributes.Models.Attributes> Attribute { get; set; }
        public IDbSet<OrganisationAttributes> OrganisationAttribute { get; set; }
        public IDbSet<Components.UserAttributes.Models.UserAttributes> UserAttribute { get; set; }

        private static void ModelBuilderConfigurations_Attribute(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new AttributesMap());
            modelBuilder.Configurations.Add(new OrganisationAttributesMap());
            modelBuilder.Configurations.Add(new UserAttributesMap());
        }

        public IDbSet<Structure> Structures { get; set; }
        public IDbSet<StructureSco> StructureScos { get; set; }
        public IDbSet<StructureUser> StructureUsers { get; set; }
        public IDbSet<Tracking> Tracking { get; set; }
        public IDbSet<StructureOrganisation> StructureOrganisations { get; set; }

        private static void ModelBuilderConfigurations_VLE(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new StructureMap());
            modelBuilder.Configurations.Add(new StructureScoMap());
            modelBuilder.Configurations.Add(new TrackingMap());
            modelBuilder.Configurations.Add(new StructureUsersMap());
            modelBuilder.Configurations.Add(new StructureOrganisationMap());
        }

        public IDbSet<Components.WordpressIntergration.Models.WordpressIntergrationPermission> WordpressIntergrationPermissions { get; set; }

        private static void ModelBuilderConfigurations_WordpressIntergration(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new WordpressIntergrationPermissionMap());
        }

        /// <summary>
        /// The login provider tables (AddLoginProviderTables) are reached through
        /// aspnet_Users.LoginProviders, so their maps are registered with the model.
        /// </summary>
        private static void ModelBuilderConfigurations_LoginProvider(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new Components.LoginProvider.Models.Mapping.LoginProviderMap());
            modelBuilder.Configurations.Add(new Components.LoginProvider.Models.Mapping.LoginProviderPropertyMap());
            modelBuilder.Configurations.Add(new Components.LoginProvider.Models.Mapping.LoginProviderUserMap());
        }

        /// <summary>
        /// The "o" format writes the ISO 8601 round-trip form of the UTC creation time, including
        /// the Z suffix. This tells context instances apart while debugging.
        /// </summary>
        private string DebuggerDisplay
        {
            get { return InitialisationTime.ToString("o"); }
        }

        /// <summary>
        /// EF6 treats "SYNEMEXContext" as a connection string name from configuration if one
        /// exists, and otherwise as a database name by convention. The creation time is stamped for
        /// DebuggerDisplay.
        /// </summary>
        public SYNEMEXContext()
            : base("SYNEMEXContext")
        {
            InitialisationTime = DateTime.UtcNow;
        }

        /// <summary>
        /// Because EF runs database initialisation on the first use of a context type, this
        /// initializer must be set before any SYNEMEXContext touches the database for it to take
        /// part.
        /// </summary>
        public SYNEMEXContext(IDatabaseInitializer<SYNEMEXContext> init)
            : base("SYNEMEXContext")
        {
            InitialisationTime = DateTime.UtcNow;
            // SetInitializer is static and applies to every SYNEMEXContext in the app domain, not
            // just this instance.
            System.Data.Entity.Database.SetInitializer(init);
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Gives every entity type in the model a table named from its CLR class name alone.
            // For example, Telephone maps to ef_Telephone, and the Tasks component's Task class
            // maps to ef_Task.
            modelBuilder.Types().Configure(entity =>
            {
                entity.ToTable("ef_" + entity.ClrType.Name);
            });

            // With both cascade conventions removed, deleting a principal no longer deletes its
            // dependents by default. Dependents must be removed or re-pointed first, or the
            // database foreign key rejects the delete, unless a map turns cascading back on with
            // WillCascadeOnDelete.
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.ManyToManyCascadeDeleteConvention>();
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.OneToManyCascadeDeleteConvention>();

            // Every component's maps are registered in this single pass. Adding a second
            // configuration for an entity type that is already configured throws while the model
            // is built, so each entity's map belongs in one helper only.
            ModelBuilderConfigurations_Users(modelBuilder);

            ModelBuilderConfigurations_DataWarehouse(modelBuilder);
            ModelBuilderConfigurations_Organisations(modelBuilder);
            ModelBuilderConfigurations_VLE(modelBuilder);

            ModelBuilderConfigurations_Library(modelBuilder);
            ModelBuilderConfigurations_InputOutput(modelBuilder);
            ModelBuilderConfigurations_Dashboards(modelBuilder);
            ModelBuilderConfigurations_Connections(modelBuilder);

            ModelBuilderConfigurations_MyUsers(modelBuilder);
            ModelBuilderConfigurations_Tag(modelBuilder);
            ModelBuilderConfigurations_Rules(modelBuilder);
            ModelBuilderConfigurations_Categories(modelBuilder);
            ModelBuilderConfigurations_MembershipUpgrade(modelBuilder);
            ModelBuilderConfigurations_EmailInvite(modelBuilder);
            ModelBuilderConfigurations_Minicex(modelBuilder);
            ModelBuilderConfigurations_AReport(modelBuilder);
            ModelBuilderConfigurations_Logging(modelBuilder);
            ModelBuilderConfigurations_ActivityLog(modelBuilder);
            ModelBuilderConfigurations_AccessCode(modelBuilder);
            ModelBuilderConfigurations_Email(modelBuilder);
            ModelBuilderConfigurations_QAction(modelBuilder);
            ModelBuilderConfigurations_WordpressIntergration(modelBuilder);
            ModelBuilderConfigurations_Teams(modelBuilder);
            ModelBuilderConfigurations_JobRoles(modelBuilder);
            ModelBuilderConfigurations_EmailTemplates(modelBuilder);
            ModelBuilderConfigurations_FrameworkManager(modelBuilder);
            ModelBuilderConfigurations_Tasks(modelBuilder);
            ModelBuilderConfigurations_Courses(modelBuilder);
            ModelBuilderConfigurations_Audits(modelBuilder);
            ModelBuilderConfigurations_AssessmentScheduleTemplate(modelBuilder);
            ModelBuilderConfigurations_Events(modelBuilder);
            ModelBuilderConfigurations_ObjectMetaData(modelBuilder);
            ModelBuilderConfigurations_AccountStatus(modelBuilder);
            ModelBuilderConfigurations_MentorResponses(modelBuilder);
            ModelBuilderConfigurations_Search(modelBuilder);
            ModelBuilderConfigurations_AuthToken(modelBuilder);
            ModelBuilderConfigurations_Integration(modelBuilder);
            ModelBuilderConfigurations_Discounts(modelBuilder);
            ModelBuilderConfigurations_Message(modelBuilder);
            ModelBuilderConfigurations_Attribute(modelBuilder);
            ModelBuilderConfigurations_SSRS(modelBuilder);
            ModelBuilderConfigurations_PaymentVat(modelBuilder);
            ModelBuilderConfigurations_Activity(modelBuilder);
            ModelBuilderConfigurations_Instances(modelBuilder);
            ModelBuilderConfigurations_Address(modelBuilder);
            ModelBuilderConfigurations_Telephone(modelBuilder);
            ModelBuilderConfigurations_LocalizationSettings(modelBuilder);
            ModelBuilderConfigurations_LoginProvider(modelBuilder);
            ModelBuilderConfigurations_PrintTemplates(modelBuilder);
            // The last registration. Any new component helper has to be added to this list, or its
            // maps never reach the model.
            ModelBuilderConfigurations_ResponseData(modelBuilder); // Adds the ResponseProcessed model builder
        }

        /// <summary>
        /// Passing true goes straight to DbContext.SaveChanges. That skips the stamping, the
        /// audits, the soft-delete conversion and the reworded validation message of the override
        /// below. Passing false runs the override.
        /// </summary>
        public int SaveChanges(bool noAutoGeneration)
        {
            if (noAutoGeneration)
            {
                return base.SaveChanges();
            }
            return SaveChanges();
        }

        /// <summary>
        /// Passing true calls DbContext.SaveChangesAsync directly, and false calls the
        /// parameterless SaveChangesAsync on this context. Neither branch awaits, so any failure
        /// surfaces when the caller awaits the returned task.
        /// </summary>
        public Task<int> SaveChangesAsync(bool noAutoGeneration)
        {
            if (noAutoGeneration)
            {
                return base.SaveChangesAsync();
            }
            return SaveChangesAsync();
        }

        public override int SaveChanges()
        {
            try
            {
                // ObjectStateManager.GetObjectStateEntries does not run change detection itself.
                // Without this call, property edits made since the last detection would not show
                // as Modified and would get no update stamp or audit.
                ChangeTracker.DetectChanges();
                // The ObjectContext view exposes ObjectStateEntry, whose IsRelationship flag
                // separates association entries from entity entries.
                var objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext;
                // Relationship entries carry no entity object to stamp, so they are filtered out.
                // Only entities implementing at least one of the four interfaces are kept. The
                // query is lazy and is enumerated by the foreach below.
                var candidateModifiedEntries = objectContext.ObjectStateManager
                    .GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified)
                    //Ignore relationship properties, they are read only and will break if we change created on when created
                    .Where(e => !e.IsRelationship)
                    .Where(p => p.Entity is IAutoGenerateCreateFields || p.Entity is IAutoGenerateUpdateFields || p.Entity is IAutoGenerateDeleteFields || p.Entity is ITrackedChanges);

                // Read once per save, so every entry stamped in one call gets the same time and
                // the same user id from GetCurrentUserId.
                var utcNow = DateTime.UtcNow;
                Guid user = GetCurrentUserId();

                //loop through all modified entities       
                foreach (var item in candidateModifiedEntries)
                {
                    var changedEntity = item.Entity as ITrackedChanges;
                    var createEntity = item.Entity as IAutoGenerateCreateFields;
                    var deleteEntity = item.Entity as IAutoGenerateDeleteFields;
                    var upDateEntity = item.Entity as IAutoGenerateUpdateFields;

                    // Audits are written only for entries that are Modified when checked. An
                    // entity that arrives as Deleted and is soft-deleted below is still Deleted at
                    // this point, so it gets no audit row in this save.
                    if (changedEntity != null)
                    {
                        if (item.State == EntityState.Modified)
                        {
                            AddAudits(item, user, utcNow, changedEntity.Comment);
                        }
                    }

                    if (createEntity != null)
                    {
                        // Create stamps fill only empty values. An entity added with CreatedOn
                        // already set keeps that time, and only a missing CreatedBy is filled with
                        // the current user.
                        if (item.State == EntityState.Added)
                        {
                            //Create
                            if (!createEntity.CreatedOn.HasValue) createEntity.CreatedOn = utcNow;
                            // Deleted entries reach the delete branch only when the entity
                            // implements IAutoGenerateCreateFields as well as
                            // IAutoGenerateDeleteFields. An entity with the delete interface alone
                            // is removed by a real DELETE.
                            if (!createEntity.CreatedBy.HasValue) createEntity.CreatedBy = user;
                        }
                        else if (item.State == EntityState.Deleted && deleteEntity != null)
                        {
                            //Delete
                            if (!deleteEntity.DeletedOn.HasValue) deleteEntity.DeletedOn = utcNow;
                            if (!deleteEntity.DeletedBy.HasValue) deleteEntity.DeletedBy = user;
                            // Moving the entry from Deleted to Modified replaces the DELETE with
                            // an UPDATE, so the row stays and carries DeletedOn and DeletedBy.
                            // Setting the state to Modified marks every property as modified, so
                            // all mapped columns are written.
                            Entry(deleteEntity).State = EntityState.Modified;
                        }
                    }


                    // Update stamps apply whether or not the entity also implements
                    // IAutoGenerateCreateFields, in the Added, Modified and Deleted cases alike.
                    // Unlike the create and delete stamps, these overwrite any existing value.
                    if (upDateEntity != null)
                    {
                        //Modify
                        upDateEntity.LastModified = utcNow;
                        // For an Added entity whose CreatedOn was empty, LastModified ends up
                        // equal to CreatedOn, since both come from utcNow. For a soft-deleted
                        // entity, both update fields are set to the same values as the new
                        // DeletedOn and DeletedBy.
                        upDateEntity.LastModifiedBy = user;
                    }
                }

                // Base SaveChanges runs change detection again while AutoDetectChangesEnabled is
                // true. That is how the stamp assignments above are seen and written, before
                // validation and the database save run.
                return base.SaveChanges();
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                // Flattens every validation error across all entities into one string. For
                // example, two failing entities with one error each give "first; second", which is
                // appended to the original message. The new exception keeps EntityValidationErrors
                // but does not attach the caught exception as its inner exception.
                var errors = dbEx.EntityValidationErrors.SelectMany(x => x.ValidationErrors).Select(x => x.ErrorMessage);
                var fullErrorMessage = string.Join("; ", errors);
                var exceptionMessage = string.Concat(dbEx.Message, " The validation errors are: ", fullErrorMessage);
                throw new System.Data.Entity.Validation.DbEntityValidationException(exceptionMessage, dbEx.EntityValidationErrors);
            }
        }
    }
}
