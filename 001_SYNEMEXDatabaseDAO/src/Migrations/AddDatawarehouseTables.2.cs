/*
 * Defines an Entity Framework 6 code-based migration that adds a set of dw reporting tables to the
 * dbo schema and changes the delete behaviour of seven existing aspnet and agreement foreign keys.
 * The IMigrationMetadata members give EF the identity and target model that it records in its
 * migration history, and the target model is read from a resource embedded under this class's own
 * name. Up and Down are run by EF's migrator, and each one drops foreign keys before it drops or
 * re-creates anything those keys refer to. The dw tables take key values supplied by whatever code
 * inserts the rows, with the run log as the one exception: its Guid key is generated by the
 * database.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AddDatawarehouseTables : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// A ResourceManager built from a type looks up resources under that type's full name, so
        /// it reads the resources compiled with this migration. Only Target uses it. If no such
        /// resource set exists in the assembly, the lookup throws when EF asks for the target
        /// model, rather than returning a value.
        /// </summary>
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddDatawarehouseTables));

        /// <summary>
        /// EF writes this string to its migration history table to decide which migrations are
        /// already applied, and orders migrations by it. Once the migration has run against any
        /// database, the string must stay unchanged. If it changes, EF treats this as a new,
        /// unapplied migration and tries to run Up again, and that fails because the dw tables
        /// already exist.
        /// </summary>
        string IMigrationMetadata.Id
        {
            get { return "201412162128127_AddDatawarehouseTables"; }
        }

        /// <summary>
        /// Returning null means this migration carries no snapshot of the model as it was before
        /// Up. Only the target model is supplied below.
        /// </summary>
        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        /// <summary>
        /// The snapshot of the model after this migration, kept as an opaque resource string. EF
        /// compares it with the current model to find pending changes and to build the next
        /// migration, so it has to match what Up actually creates.
        /// </summary>
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        /// <summary>
        /// Creates the dw reporting tables with their keys and indexes, and re-creates the
        /// membership and agreement keys without cascade delete. Down undoes exactly this.
        /// </summary>
        public override void Up()
        {
            // The seven existing keys dropped here are all added back at the end of Up with the
            // same tables and columns but without cascade delete. Because the re-added keys get
            // the same default constraint names, the old constraints have to be gone first, or the
            // re-add would collide with them. The dw tables created in between do not touch these
            // keys.
            DropForeignKey("dbo.aspnet_Roles", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.aspnet_Paths", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.aspnet_Membership", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.aspnet_Profile", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.aspnet_Users", "ApplicationId", "dbo.aspnet_Applications");
            // The agreement keys get the same treatment. Once Up has run, deleting an
            // ef_Organisation row that still has agreements, or an agreement that still has
            // accepted agreements, fails instead of removing the child rows.
            DropForeignKey("dbo.ef_Agreement", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_AcceptedAgreement", "AgreementId", "dbo.ef_Agreement");
            // Id is a plain non-nullable int with no identity option, so inserts must supply it.
            // DeployerId is required and points at ef_dw_User, so that user row must exist before
            // the assessment is written. None of the dw foreign keys set cascadeDelete, so EF's
            // default of no cascade applies throughout, and rows have to be deleted child-first.
            CreateTable(
                "dbo.ef_dw_AllocatedAssessment",
                c => new
                    {
                        Id = c.Int(nullable: false),
                        DeployDate = c.DateTime(nullable: false),
                        DeployerId = c.Guid(nullable: false),
                        Type = c.String(),
                        AssessorAssessment = c.Boolean(nullable: false),
                        Name = c.String(),
                        Description = c.String(),
                        EmailValidation = c.Boolean(nullable: false),
                        Parsed = c.Boolean(nullable: false),
                        PackagePath = c.String(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_dw_User", t => t.DeployerId)
                .Index(t => t.DeployerId);
            
            // The Guid key is not generated by the database, so the writer provides it.
            // OrganisationId is required, so every dw user needs an existing ef_dw_Organisation
            // row. When loading, organisations therefore go in before users, and users go in
            // before anything that references them.
            CreateTable(
                "dbo.ef_dw_User",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Type = c.String(),
                        FirstName = c.String(),
                        UserName = c.String(),
                        LastName = c.String(),
                        Email = c.String(),
                        LoginCount = c.Int(nullable: false),
                        OrganisationId = c.Int(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        UpdateDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_dw_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
            // Author_Id and BlogPost_Id are nullable, so a comment row can exist with no author or
            // no post. Each column gets its own index to back its foreign key.
            CreateTable(
                "dbo.ef_dw_BlogPostComment",
                c => new
                    {
                        Id = c.Int(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        UpdateDate = c.DateTime(nullable: false),
                        Text = c.String(),
                        Author_Id = c.Guid(),
                        BlogPost_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_dw_User", t => t.Author_Id)
                .ForeignKey("dbo.ef_dw_BlogPost", t => t.BlogPost_Id)
                .Index(t => t.Author_Id)
                .Index(t => t.BlogPost_Id);
            
            // The author column is nullable, like the comment's. Deleting a dw user who authored
            // posts fails while those posts still point at them, because the key does not cascade.
            CreateTable(
                "dbo.ef_dw_BlogPost",
                c => new
                    {
                        Id = c.Int(nullable: false),
                        Name = c.String(),
                        Description = c.String(),
                        CreateDate = c.DateTime(nullable: false),
                        UpdateDate = c.DateTime(nullable: false),
                        Public = c.Boolean(nullable: false),
                        Author_Id = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_dw_User", t => t.Author_Id)
                .Index(t => t.Author_Id);
            
            // A cohort must belong to an organisation, since OrganisationId is required. Which
            // users belong to a cohort is kept separately in the dw_Cohortdw_User link table.
            CreateTable(
                "dbo.ef_dw_Cohort",
                c => new
                    {
                        Id = c.Int(nullable: false),
                        Name = c.String(),
                        Description = c.String(),
                        StartDate = c.DateTime(nullable: false),
                        EndDate = c.DateTime(nullable: false),
                        OrganisationId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_dw_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
            // Parent_Id refers back to this same table, so organisations form a tree. Root rows
            // have a null Parent_Id. A parent row cannot be deleted while children still point at
            // it, and a child's parent has to be inserted before the child.
            CreateTable(
                "dbo.ef_dw_Organisation",
                c => new
                    {
                        Id = c.Int(nullable: false),
                        Name = c.String(),
                        Parent_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_dw_Organisation", t => t.Parent_Id)
                .Index(t => t.Parent_Id);
            
            // Both links are nullable and neither cascades. Deleting a response therefore fails
            // while comments still reference it through Response_Id.
            CreateTable(
                "dbo.ef_dw_AllocatedAssessmentResponseComment",
                c => new
                    {
                        Id = c.Int(nullable: false),
                        Text = c.String(),
                        CreateDate = c.DateTime(nullable: false),
                        Public = c.Boolean(nullable: false),
                        Author_Id = c.Guid(),
                        Response_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_dw_User", t => t.Author_Id)
                .ForeignKey("dbo.ef_dw_AllocatedAssessmentResponse", t => t.Response_Id)
                .Index(t => t.Author_Id)
                .Index(t => t.Response_Id);
            
            // A response points at two users, SubmitterId and SubjectId, and both are required.
            // They may be the same user or different ones. MarkedDate is the only nullable date.
            // The scores are stored as float (double), while per-item and per-interaction scores
            // below use the single-precision real type.
            CreateTable(
                "dbo.ef_dw_AllocatedAssessmentResponse",
                c => new
                    {
                        Id = c.Int(nullable: false),
                        DeployedAssessmentId = c.Int(nullable: false),
                        SubmitterId = c.Guid(nullable: false),
                        SubjectId = c.Guid(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        MarkedDate = c.DateTime(),
                        ActualScore = c.Double(nullable: false),
                        TotalScore = c.Double(nullable: false),
                        AssessorName = c.String(),
                        AssessorEmail = c.String(),
                        ForReview = c.Boolean(nullable: false),
                        InReview = c.Boolean(nullable: false),
                        Origin = c.String(),
                        MarkedStatus = c.Int(nullable: false),
                        Parsed = c.Boolean(nullable: false),
                        BodyParsed = c.Boolean(nullable: false),
                        Draft = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_dw_AllocatedAssessment", t => t.DeployedAssessmentId)
                .ForeignKey("dbo.ef_dw_User", t => t.SubjectId)
                .ForeignKey("dbo.ef_dw_User", t => t.SubmitterId)
                .Index(t => t.DeployedAssessmentId)
                .Index(t => t.SubmitterId)
                .Index(t => t.SubjectId);
            
            // The three-part key allows one result per item per response within an assessment. The
            // composite key to ef_dw_Item reuses DeployedAssessmentId, so the item must belong to
            // the same assessment as the row. For example, (5, "Q1") matches only item Q1 of
            // assessment 5. Lookups on DeployedAssessmentId alone can use the leading column of
            // the composite index.
            CreateTable(
                "dbo.ef_dw_AllocatedAssessmentResponseItemResult",
                c => new
                    {
                        DeployedAssessmentId = c.Int(nullable: false),
                        ResponseId = c.Int(nullable: false),
                        ItemId = c.String(nullable: false, maxLength: 100),
                        Score = c.Single(nullable: false),
                        Duration = c.String(),
                        NumAttempts = c.Int(nullable: false),
                        CompletionStatus = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.DeployedAssessmentId, t.ResponseId, t.ItemId })
                .ForeignKey("dbo.ef_dw_AllocatedAssessment", t => t.DeployedAssessmentId)
                .ForeignKey("dbo.ef_dw_Item", t => new { t.DeployedAssessmentId, t.ItemId })
                .ForeignKey("dbo.ef_dw_AllocatedAssessmentResponse", t => t.ResponseId)
                .Index(t => new { t.DeployedAssessmentId, t.ItemId })
                .Index(t => t.ResponseId);
            
            // Item ids are unique only within one assessment, so assessments 1 and 2 can both have
            // an item "Q1". The key strings are capped at 100 characters because SQL Server cannot
            // use nvarchar(max) columns as key or index columns. The section key again shares
            // DeployedAssessmentId, which keeps an item and its section in the same assessment.
            CreateTable(
                "dbo.ef_dw_Item",
                c => new
                    {
                        DeployedAssessmentId = c.Int(nullable: false),
                        Id = c.String(nullable: false, maxLength: 100),
                        Title = c.String(maxLength: 100),
                        SectionId = c.String(nullable: false, maxLength: 100),
                        Order = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.DeployedAssessmentId, t.Id })
                .ForeignKey("dbo.ef_dw_AllocatedAssessment", t => t.DeployedAssessmentId)
                .ForeignKey("dbo.ef_dw_Section", t => new { t.DeployedAssessmentId, t.SectionId })
                .Index(t => new { t.DeployedAssessmentId, t.SectionId });
            
            // Interactions are keyed by assessment, interaction id and item id, so the same
            // interaction id can repeat under different items. The key to ef_dw_Item shares
            // DeployedAssessmentId, so an interaction can only hang off an item of its own
            // assessment. Type gets a longer cap of 255 because it is not part of any key or
            // index.
            CreateTable(
                "dbo.ef_dw_Interaction",
                c => new
                    {
                        DeployedAssessmentId = c.Int(nullable: false),
                        Id = c.String(nullable: false, maxLength: 100),
                        ItemId = c.String(nullable: false, maxLength: 100),
                        Type = c.String(maxLength: 255),
                        Order = c.Int(nullable: false),
                        Prompt = c.String(),
                        MaxChoices = c.Int(nullable: false),
                        MinChoices = c.Int(nullable: false),
                        ExpectedLinex = c.Int(nullable: false),
                        NormalMaximum = c.Single(nullable: false),
                        Adaptive = c.Boolean(nullable: false),
                        TimeDependent = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => new { t.DeployedAssessmentId, t.Id, t.ItemId })
                .ForeignKey("dbo.ef_dw_AllocatedAssessment", t => t.DeployedAssessmentId)
                .ForeignKey("dbo.ef_dw_Item", t => new { t.DeployedAssessmentId, t.ItemId })
                .Index(t => new { t.DeployedAssessmentId, t.ItemId });
            
            // A mapping is keyed by four columns: the three parts of its interaction plus its own
            // Id. At 100 characters each, the three string columns take up to 600 bytes as
            // nvarchar, and with the int the key stays within SQL Server's 900-byte index key
            // limit at 604 bytes.
            CreateTable(
                "dbo.ef_dw_InteractionMapping",
                c => new
                    {
                        DeployedAssessmentId = c.Int(nullable: false),
                        InteractionId = c.String(nullable: false, maxLength: 100),
                        Id = c.String(nullable: false, maxLength: 100),
                        ItemId = c.String(nullable: false, maxLength: 100),
                        Score = c.Single(nullable: false),
                        Correct = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => new { t.DeployedAssessmentId, t.InteractionId, t.Id, t.ItemId })
                .ForeignKey("dbo.ef_dw_AllocatedAssessment", t => t.DeployedAssessmentId)
                .ForeignKey("dbo.ef_dw_Interaction", t => new { t.DeployedAssessmentId, t.InteractionId, t.ItemId })
                .Index(t => new { t.DeployedAssessmentId, t.InteractionId, t.ItemId });
            
            // This has the same four-part key shape as a mapping, but it describes a choice under
            // an interaction. Choices and mappings are linked many-to-many through
            // dw_InteractionChoicedw_InteractionMapping, not by a column here.
            CreateTable(
                "dbo.ef_dw_InteractionChoice",
                c => new
                    {
                        DeployedAssessmentId = c.Int(nullable: false),
                        InteractionId = c.String(nullable: false, maxLength: 100),
                        Id = c.String(nullable: false, maxLength: 100),
                        ItemId = c.String(nullable: false, maxLength: 100),
                        GroupId = c.Int(nullable: false),
                        Text = c.String(),
                        Order = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.DeployedAssessmentId, t.InteractionId, t.Id, t.ItemId })
                .ForeignKey("dbo.ef_dw_AllocatedAssessment", t => t.DeployedAssessmentId)
                .ForeignKey("dbo.ef_dw_Interaction", t => new { t.DeployedAssessmentId, t.InteractionId, t.ItemId })
                .Index(t => new { t.DeployedAssessmentId, t.InteractionId, t.ItemId });
            
            // The key puts ResponseId first, so at most one row exists per response and mapping.
            // The four-column key to ef_dw_InteractionMapping requires the mapping to exist in the
            // same assessment. The response key is checked separately on ResponseId alone, and
            // that column has its own index.
            CreateTable(
                "dbo.ef_dw_AllocatedAssessmentResponseInteractionResult",
                c => new
                    {
                        ResponseId = c.Int(nullable: false),
                        DeployedAssessmentId = c.Int(nullable: false),
                        InteractionId = c.String(nullable: false, maxLength: 100),
                        MappingId = c.String(nullable: false, maxLength: 100),
                        ItemId = c.String(nullable: false, maxLength: 100),
                        Score = c.Single(nullable: false),
                        Correct = c.Boolean(nullable: false),
                        TextResponse = c.String(),
                    })
                .PrimaryKey(t => new { t.ResponseId, t.DeployedAssessmentId, t.InteractionId, t.MappingId, t.ItemId })
                .ForeignKey("dbo.ef_dw_AllocatedAssessment", t => t.DeployedAssessmentId)
                .ForeignKey("dbo.ef_dw_InteractionMapping", t => new { t.DeployedAssessmentId, t.InteractionId, t.MappingId, t.ItemId })
                .ForeignKey("dbo.ef_dw_AllocatedAssessmentResponse", t => t.ResponseId)
                .Index(t => t.ResponseId)
                .Index(t => new { t.DeployedAssessmentId, t.InteractionId, t.MappingId, t.ItemId });
            
            // The parent-section and part columns are nullable pairs. SQL Server does not check a
            // composite foreign key when any of its columns is null, so a top-level section, or
            // one with no part, is stored with both columns of that pair null. ParentSection
            // refers back to this table, so parent sections must be written before their children
            // and deleted after them.
            CreateTable(
                "dbo.ef_dw_Section",
                c => new
                    {
                        DeployedAssessmentId = c.Int(nullable: false),
                        Id = c.String(nullable: false, maxLength: 100),
                        Part_DeployedAssessmentId = c.Int(),
                        Part_Id = c.String(maxLength: 100),
                        ParentSection_DeployedAssessmentId = c.Int(),
                        ParentSection_Id = c.String(maxLength: 100),
                    })
                .PrimaryKey(t => new { t.DeployedAssessmentId, t.Id })
                .ForeignKey("dbo.ef_dw_AllocatedAssessment", t => t.DeployedAssessmentId)
                .ForeignKey("dbo.ef_dw_Section", t => new { t.ParentSection_DeployedAssessmentId, t.ParentSection_Id })
                .ForeignKey("dbo.ef_dw_Part", t => new { t.Part_DeployedAssessmentId, t.Part_Id })
                .Index(t => t.DeployedAssessmentId)
                .Index(t => new { t.ParentSection_DeployedAssessmentId, t.ParentSection_Id })
                .Index(t => new { t.Part_DeployedAssessmentId, t.Part_Id });
            
            // A part is identified only by its assessment and its own id. Sections reach parts
            // through their nullable Part_ pair.
            CreateTable(
                "dbo.ef_dw_Part",
                c => new
                    {
                        DeployedAssessmentId = c.Int(nullable: false),
                        Id = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(t => new { t.DeployedAssessmentId, t.Id })
                .ForeignKey("dbo.ef_dw_AllocatedAssessment", t => t.DeployedAssessmentId)
                .Index(t => t.DeployedAssessmentId);
            
            // The only dw table with a generated key. On SQL Server, EF gives a Guid column marked
            // identity a newsequentialid() default, so inserts can omit Id. EndTime and RunTime
            // are required, so a row can only be written once both the end time and the duration
            // are known. RunTime is time(7). This table has no foreign keys or indexes.
            CreateTable(
                "dbo.ef_dw_RunLog",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        StartTime = c.DateTime(nullable: false),
                        EndTime = c.DateTime(nullable: false),
                        RunTime = c.Time(nullable: false, precision: 7),
                        Status = c.Int(nullable: false),
                        Log = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            // A many-to-many link between dw users and allocated assessments. The two-column
            // primary key rejects a second row for the same pair. The extra index on the second
            // column serves lookups that start from the assessment side.
            CreateTable(
                "dbo.dw_Userdw_AllocatedAssessment",
                c => new
                    {
                        dw_User_Id = c.Guid(nullable: false),
                        dw_AllocatedAssessment_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.dw_User_Id, t.dw_AllocatedAssessment_Id })
                .ForeignKey("dbo.ef_dw_User", t => t.dw_User_Id)
                .ForeignKey("dbo.ef_dw_AllocatedAssessment", t => t.dw_AllocatedAssessment_Id)
                .Index(t => t.dw_User_Id)
                .Index(t => t.dw_AllocatedAssessment_Id);
            
            // Links blog posts and users many-to-many. This is separate from the single Author_Id
            // on the post itself, and a duplicate pair is rejected by the primary key.
            CreateTable(
                "dbo.dw_BlogPostdw_User",
                c => new
                    {
                        dw_BlogPost_Id = c.Int(nullable: false),
                        dw_User_Id = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.dw_BlogPost_Id, t.dw_User_Id })
                .ForeignKey("dbo.ef_dw_BlogPost", t => t.dw_BlogPost_Id)
                .ForeignKey("dbo.ef_dw_User", t => t.dw_User_Id)
                .Index(t => t.dw_BlogPost_Id)
                .Index(t => t.dw_User_Id);
            
            // The only place cohort membership is stored. A user can be in many cohorts and a
            // cohort can hold many users, each pair at most once.
            CreateTable(
                "dbo.dw_Cohortdw_User",
                c => new
                    {
                        dw_Cohort_Id = c.Int(nullable: false),
                        dw_User_Id = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.dw_Cohort_Id, t.dw_User_Id })
                .ForeignKey("dbo.ef_dw_Cohort", t => t.dw_Cohort_Id)
                .ForeignKey("dbo.ef_dw_User", t => t.dw_User_Id)
                .Index(t => t.dw_Cohort_Id)
                .Index(t => t.dw_User_Id);
            
            // Both sides have four-part keys, so the link row copies all eight columns and uses
            // them together as its primary key. The choice and the mapping each carry their own
            // DeployedAssessmentId column, so the schema does not require the two sides of a link
            // to come from the same assessment.
            CreateTable(
                "dbo.dw_InteractionChoicedw_InteractionMapping",
                c => new
                    {
                        dw_InteractionChoice_DeployedAssessmentId = c.Int(nullable: false),
                        dw_InteractionChoice_InteractionId = c.String(nullable: false, maxLength: 100),
                        dw_InteractionChoice_Id = c.String(nullable: false, maxLength: 100),
                        dw_InteractionChoice_ItemId = c.String(nullable: false, maxLength: 100),
                        dw_InteractionMapping_DeployedAssessmentId = c.Int(nullable: false),
                        dw_InteractionMapping_InteractionId = c.String(nullable: false, maxLength: 100),
                        dw_InteractionMapping_Id = c.String(nullable: false, maxLength: 100),
                        dw_InteractionMapping_ItemId = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(t => new { t.dw_InteractionChoice_DeployedAssessmentId, t.dw_InteractionChoice_InteractionId, t.dw_InteractionChoice_Id, t.dw_InteractionChoice_ItemId, t.dw_InteractionMapping_DeployedAssessmentId, t.dw_InteractionMapping_InteractionId, t.dw_InteractionMapping_Id, t.dw_InteractionMapping_ItemId })
                .ForeignKey("dbo.ef_dw_InteractionChoice", t => new { t.dw_InteractionChoice_DeployedAssessmentId, t.dw_InteractionChoice_InteractionId, t.dw_InteractionChoice_Id, t.dw_InteractionChoice_ItemId })
                .ForeignKey("dbo.ef_dw_InteractionMapping", t => new { t.dw_InteractionMapping_DeployedAssessmentId, t.dw_InteractionMapping_InteractionId, t.dw_InteractionMapping_Id, t.dw_InteractionMapping_ItemId })
                .Index(t => new { t.dw_InteractionChoice_DeployedAssessmentId, t.dw_InteractionChoice_InteractionId, t.dw_InteractionChoice_Id, t.dw_InteractionChoice_ItemId })
                .Index(t => new { t.dw_InteractionMapping_DeployedAssessmentId, t.dw_InteractionMapping_InteractionId, t.dw_InteractionMapping_Id, t.dw_InteractionMapping_ItemId });
            
            // Links responses and users many-to-many. This is in addition to the required
            // SubmitterId and SubjectId columns on the response.
            CreateTable(
                "dbo.dw_AllocatedAssessmentResponsedw_User",
                c => new
                    {
                        dw_AllocatedAssessmentResponse_Id = c.Int(nullable: false),
                        dw_User_Id = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.dw_AllocatedAssessmentResponse_Id, t.dw_User_Id })
                .ForeignKey("dbo.ef_dw_AllocatedAssessmentResponse", t => t.dw_AllocatedAssessmentResponse_Id)
                .ForeignKey("dbo.ef_dw_User", t => t.dw_User_Id)
                .Index(t => t.dw_AllocatedAssessmentResponse_Id)
                .Index(t => t.dw_User_Id);
            
            // These re-add the keys dropped at the start of Up, in reverse order, and leave out
            // cascadeDelete, so EF's default of false applies. From here on, deleting an
            // aspnet_Applications row fails while users, membership, paths or roles still
            // reference it, and deleting an aspnet_Users row fails while a profile references it.
            AddForeignKey("dbo.ef_AcceptedAgreement", "AgreementId", "dbo.ef_Agreement", "Id");
            AddForeignKey("dbo.ef_Agreement", "OrganisationId", "dbo.ef_Organisation", "Id");
            AddForeignKey("dbo.aspnet_Users", "ApplicationId", "dbo.aspnet_Applications", "ApplicationId");
            AddForeignKey("dbo.aspnet_Profile", "UserId", "dbo.aspnet_Users", "UserId");
            AddForeignKey("dbo.aspnet_Membership", "ApplicationId", "dbo.aspnet_Applications", "ApplicationId");
            AddForeignKey("dbo.aspnet_Paths", "ApplicationId", "dbo.aspnet_Applications", "ApplicationId");
            AddForeignKey("dbo.aspnet_Roles", "ApplicationId", "dbo.aspnet_Applications", "ApplicationId");
        }

        /// <summary>
        /// Works in four phases: it drops the seven re-created keys, then every dw foreign key,
        /// then every dw index, then every dw table, and finally it restores the seven keys with
        /// cascade delete. SQL Server refuses to drop a table that another table's foreign key
        /// still references, so all dw keys have to be gone before the first DropTable.
        /// </summary>
        public override void Down()
        {
            // These must be dropped before the cascade versions at the end of Down are added,
            // because both versions share the same default constraint names.
            DropForeignKey("dbo.aspnet_Roles", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.aspnet_Paths", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.aspnet_Membership", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.aspnet_Profile", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.aspnet_Users", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.ef_Agreement", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_AcceptedAgreement", "AgreementId", "dbo.ef_Agreement");
            // The dw keys are dropped one by one, each named by its child table, column list and
            // parent table. For composite keys, the column array must list the same columns in the
            // same order as in Up, or no constraint name will match.
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponse", "SubmitterId", "dbo.ef_dw_User");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponse", "SubjectId", "dbo.ef_dw_User");
            DropForeignKey("dbo.dw_AllocatedAssessmentResponsedw_User", "dw_User_Id", "dbo.ef_dw_User");
            DropForeignKey("dbo.dw_AllocatedAssessmentResponsedw_User", "dw_AllocatedAssessmentResponse_Id", "dbo.ef_dw_AllocatedAssessmentResponse");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseItemResult", "ResponseId", "dbo.ef_dw_AllocatedAssessmentResponse");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseItemResult", new []{"DeployedAssessmentId", "ItemId"}, "dbo.ef_dw_Item");
            DropForeignKey("dbo.ef_dw_Item", new []{"DeployedAssessmentId", "SectionId"}, "dbo.ef_dw_Section");
            // The section's part, assessment and parent-section keys are dropped here, together
            // with the item-to-section key just above. That clears every reference into
            // ef_dw_Section and ef_dw_Part before those tables are dropped.
            DropForeignKey("dbo.ef_dw_Section", new []{"Part_DeployedAssessmentId", "Part_Id"}, "dbo.ef_dw_Part");
            DropForeignKey("dbo.ef_dw_Part", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            DropForeignKey("dbo.ef_dw_Section", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            DropForeignKey("dbo.ef_dw_Section", new []{"ParentSection_DeployedAssessmentId", "ParentSection_Id"}, "dbo.ef_dw_Section");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", "ResponseId", "dbo.ef_dw_AllocatedAssessmentResponse");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", new []{"DeployedAssessmentId", "InteractionId", "MappingId", "ItemId"}, "dbo.ef_dw_InteractionMapping");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            DropForeignKey("dbo.ef_dw_InteractionMapping", new []{"DeployedAssessmentId", "InteractionId", "ItemId"}, "dbo.ef_dw_Interaction");
            DropForeignKey("dbo.ef_dw_InteractionMapping", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            // The eight-column link table holds two four-column keys. Both are dropped before the
            // InteractionChoice and InteractionMapping tables they point at.
            DropForeignKey("dbo.dw_InteractionChoicedw_InteractionMapping", new []{"dw_InteractionMapping_DeployedAssessmentId", "dw_InteractionMapping_InteractionId", "dw_InteractionMapping_Id", "dw_InteractionMapping_ItemId"}, "dbo.ef_dw_InteractionMapping");
            DropForeignKey("dbo.dw_InteractionChoicedw_InteractionMapping", new []{"dw_InteractionChoice_DeployedAssessmentId", "dw_InteractionChoice_InteractionId", "dw_InteractionChoice_Id", "dw_InteractionChoice_ItemId"}, "dbo.ef_dw_InteractionChoice");
            DropForeignKey("dbo.ef_dw_InteractionChoice", new []{"DeployedAssessmentId", "InteractionId", "ItemId"}, "dbo.ef_dw_Interaction");
            DropForeignKey("dbo.ef_dw_InteractionChoice", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            DropForeignKey("dbo.ef_dw_Interaction", new []{"DeployedAssessmentId", "ItemId"}, "dbo.ef_dw_Item");
            DropForeignKey("dbo.ef_dw_Interaction", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            DropForeignKey("dbo.ef_dw_Item", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseItemResult", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponse", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseComment", "Response_Id", "dbo.ef_dw_AllocatedAssessmentResponse");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseComment", "Author_Id", "dbo.ef_dw_User");
            DropForeignKey("dbo.dw_Cohortdw_User", "dw_User_Id", "dbo.ef_dw_User");
            DropForeignKey("dbo.dw_Cohortdw_User", "dw_Cohort_Id", "dbo.ef_dw_Cohort");
            // The self-reference on ef_dw_Organisation is dropped along with the user and cohort
            // keys that point at the organisation. After this, nothing references the organisation
            // table.
            DropForeignKey("dbo.ef_dw_User", "OrganisationId", "dbo.ef_dw_Organisation");
            DropForeignKey("dbo.ef_dw_Organisation", "Parent_Id", "dbo.ef_dw_Organisation");
            DropForeignKey("dbo.ef_dw_Cohort", "OrganisationId", "dbo.ef_dw_Organisation");
            DropForeignKey("dbo.dw_BlogPostdw_User", "dw_User_Id", "dbo.ef_dw_User");
            DropForeignKey("dbo.dw_BlogPostdw_User", "dw_BlogPost_Id", "dbo.ef_dw_BlogPost");
            DropForeignKey("dbo.ef_dw_BlogPostComment", "BlogPost_Id", "dbo.ef_dw_BlogPost");
            DropForeignKey("dbo.ef_dw_BlogPost", "Author_Id", "dbo.ef_dw_User");
            DropForeignKey("dbo.ef_dw_BlogPostComment", "Author_Id", "dbo.ef_dw_User");
            DropForeignKey("dbo.ef_dw_AllocatedAssessment", "DeployerId", "dbo.ef_dw_User");
            DropForeignKey("dbo.dw_Userdw_AllocatedAssessment", "dw_AllocatedAssessment_Id", "dbo.ef_dw_AllocatedAssessment");
            DropForeignKey("dbo.dw_Userdw_AllocatedAssessment", "dw_User_Id", "dbo.ef_dw_User");
            // With every foreign key gone, the indexes that backed them are dropped by table and
            // column list. The lists must match the column order used by Up's Index calls. The
            // primary keys are not dropped here, because they go with their tables.
            DropIndex("dbo.dw_AllocatedAssessmentResponsedw_User", new[] { "dw_User_Id" });
            DropIndex("dbo.dw_AllocatedAssessmentResponsedw_User", new[] { "dw_AllocatedAssessmentResponse_Id" });
            DropIndex("dbo.dw_InteractionChoicedw_InteractionMapping", new[] { "dw_InteractionMapping_DeployedAssessmentId", "dw_InteractionMapping_InteractionId", "dw_InteractionMapping_Id", "dw_InteractionMapping_ItemId" });
            DropIndex("dbo.dw_InteractionChoicedw_InteractionMapping", new[] { "dw_InteractionChoice_DeployedAssessmentId", "dw_InteractionChoice_InteractionId", "dw_InteractionChoice_Id", "dw_InteractionChoice_ItemId" });
            DropIndex("dbo.dw_Cohortdw_User", new[] { "dw_User_Id" });
            DropIndex("dbo.dw_Cohortdw_User", new[] { "dw_Cohort_Id" });
            DropIndex("dbo.dw_BlogPostdw_User", new[] { "dw_User_Id" });
            DropIndex("dbo.dw_BlogPostdw_User", new[] { "dw_BlogPost_Id" });
            DropIndex("dbo.dw_Userdw_AllocatedAssessment", new[] { "dw_AllocatedAssessment_Id" });
            DropIndex("dbo.dw_Userdw_AllocatedAssessment", new[] { "dw_User_Id" });
            DropIndex("dbo.ef_dw_Part", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_Section", new[] { "Part_DeployedAssessmentId", "Part_Id" });
            DropIndex("dbo.ef_dw_Section", new[] { "ParentSection_DeployedAssessmentId", "ParentSection_Id" });
            DropIndex("dbo.ef_dw_Section", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", new[] { "DeployedAssessmentId", "InteractionId", "MappingId", "ItemId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", new[] { "ResponseId" });
            DropIndex("dbo.ef_dw_InteractionChoice", new[] { "DeployedAssessmentId", "InteractionId", "ItemId" });
            DropIndex("dbo.ef_dw_InteractionMapping", new[] { "DeployedAssessmentId", "InteractionId", "ItemId" });
            DropIndex("dbo.ef_dw_Interaction", new[] { "DeployedAssessmentId", "ItemId" });
            DropIndex("dbo.ef_dw_Item", new[] { "DeployedAssessmentId", "SectionId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseItemResult", new[] { "ResponseId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseItemResult", new[] { "DeployedAssessmentId", "ItemId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponse", new[] { "SubjectId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponse", new[] { "SubmitterId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponse", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseComment", new[] { "Response_Id" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseComment", new[] { "Author_Id" });
            DropIndex("dbo.ef_dw_Organisation", new[] { "Parent_Id" });
            DropIndex("dbo.ef_dw_Cohort", new[] { "OrganisationId" });
            DropIndex("dbo.ef_dw_BlogPost", new[] { "Author_Id" });
            DropIndex("dbo.ef_dw_BlogPostComment", new[] { "BlogPost_Id" });
            DropIndex("dbo.ef_dw_BlogPostComment", new[] { "Author_Id" });
            DropIndex("dbo.ef_dw_User", new[] { "OrganisationId" });
            DropIndex("dbo.ef_dw_AllocatedAssessment", new[] { "DeployerId" });
            // By this point no foreign keys remain among the dw tables, so the tables can be
            // dropped in any order. Link tables are dropped first here, and the core assessment
            // table is dropped last.
            DropTable("dbo.dw_AllocatedAssessmentResponsedw_User");
            DropTable("dbo.dw_InteractionChoicedw_InteractionMapping");
            DropTable("dbo.dw_Cohortdw_User");
            DropTable("dbo.dw_BlogPostdw_User");
            DropTable("dbo.dw_Userdw_AllocatedAssessment");
            // The run log never had foreign keys or indexes, so dropping the table is its only
            // step in Down.
            DropTable("dbo.ef_dw_RunLog");
            DropTable("dbo.ef_dw_Part");
            DropTable("dbo.ef_dw_Section");
            DropTable("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult");
            DropTable("dbo.ef_dw_InteractionChoice");
            DropTable("dbo.ef_dw_InteractionMapping");
            DropTable("dbo.ef_dw_Interaction");
            DropTable("dbo.ef_dw_Item");
            DropTable("dbo.ef_dw_AllocatedAssessmentResponseItemResult");
            DropTable("dbo.ef_dw_AllocatedAssessmentResponse");
            DropTable("dbo.ef_dw_AllocatedAssessmentResponseComment");
            DropTable("dbo.ef_dw_Organisation");
            DropTable("dbo.ef_dw_Cohort");
            DropTable("dbo.ef_dw_BlogPost");
            DropTable("dbo.ef_dw_BlogPostComment");
            DropTable("dbo.ef_dw_User");
            DropTable("dbo.ef_dw_AllocatedAssessment");
            // These restore the keys that Up re-created without cascade, this time with cascade
            // delete. Deleting an aspnet_Applications row removes its roles, paths, membership and
            // users, and deleting an aspnet_Users row removes its profile.
            AddForeignKey("dbo.aspnet_Roles", "ApplicationId", "dbo.aspnet_Applications", "ApplicationId", cascadeDelete: true);
            AddForeignKey("dbo.aspnet_Paths", "ApplicationId", "dbo.aspnet_Applications", "ApplicationId", cascadeDelete: true);
            AddForeignKey("dbo.aspnet_Membership", "ApplicationId", "dbo.aspnet_Applications", "ApplicationId", cascadeDelete: true);
            AddForeignKey("dbo.aspnet_Profile", "UserId", "dbo.aspnet_Users", "UserId", cascadeDelete: true);
            AddForeignKey("dbo.aspnet_Users", "ApplicationId", "dbo.aspnet_Applications", "ApplicationId", cascadeDelete: true);
            // Together these two cascades chain. Deleting an ef_Organisation row removes its
            // agreements, and each removed agreement in turn removes the ef_AcceptedAgreement rows
            // that refer to it.
            AddForeignKey("dbo.ef_Agreement", "OrganisationId", "dbo.ef_Organisation", "Id", cascadeDelete: true);
            AddForeignKey("dbo.ef_AcceptedAgreement", "AgreementId", "dbo.ef_Agreement", "Id", cascadeDelete: true);
        }
    }
}
