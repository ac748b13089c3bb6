namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AddDatawarehouseTables : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// The resource lookup is keyed by this class's type. The embedded resource file therefore
        /// has to sit beside the class with a matching name, or the Target read below fails at
        /// runtime.
        /// </summary>
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddDatawarehouseTables));

        /// <summary>
        /// Id is the value stored in the migrations history table. Renaming it makes the framework
        /// treat this migration as new, and it would try to apply it a second time.
        /// </summary>
        string IMigrationMetadata.Id
        {
            get { return "201412162128127_AddDatawarehouseTables"; }
        }

        /// <summary>
        /// Null means the migration was generated with no source model snapshot.
        /// </summary>
        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        /// <summary>
        /// Target is the serialized model read from the resource entry "Target". The framework
        /// compares it with the current model to detect pending changes.
        /// </summary>
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        /// <summary>
        /// This reverses Up: it removes every dw reporting table, together with its keys and
        /// indexes, and restores the membership and agreement keys. Running it discards all data
        /// held in the dw tables.
        /// </summary>
        public override void Down()
        {
            // Every foreign key is dropped before any index or table. SQL Server refuses to drop a
            // table that another table's constraint still references, so moving a DropTable above
            // the key that points at it makes the rollback fail.
            DropForeignKey("dbo.aspnet_Roles", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.aspnet_Paths", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.aspnet_Membership", "ApplicationId", "dbo.aspnet_Applications");
            DropForeignKey("dbo.aspnet_Profile", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.aspnet_Users", "ApplicationId", "dbo.aspnet_Applications");
            // The agreement keys are dropped and re-added within this same method, so the rollback
            // leaves these relationships as the restore at the end defines them, with cascade
            // delete.
            DropForeignKey("dbo.ef_Agreement", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_AcceptedAgreement", "AgreementId", "dbo.ef_Agreement");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponse", "SubmitterId", "dbo.ef_dw_User");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponse", "SubjectId", "dbo.ef_dw_User");
            DropForeignKey("dbo.dw_AllocatedAssessmentResponsedw_User", "dw_User_Id", "dbo.ef_dw_User");
            DropForeignKey("dbo.dw_AllocatedAssessmentResponsedw_User", "dw_AllocatedAssessmentResponse_Id", "dbo.ef_dw_AllocatedAssessmentResponse");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseItemResult", "ResponseId", "dbo.ef_dw_AllocatedAssessmentResponse");
            // Composite keys are matched by their column array. A missing column or a changed
            // order names a different constraint, and the drop then fails to find it.
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseItemResult", new []{"DeployedAssessmentId", "ItemId"}, "dbo.ef_dw_Item");
            DropForeignKey("dbo.ef_dw_Item", new []{"DeployedAssessmentId", "SectionId"}, "dbo.ef_dw_Section");
            DropForeignKey("dbo.ef_dw_Section", new []{"Part_DeployedAssessmentId", "Part_Id"}, "dbo.ef_dw_Part");
            DropForeignKey("dbo.ef_dw_Part", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            DropForeignKey("dbo.ef_dw_Section", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            // This key is self-referencing on ef_dw_Section, like Parent_Id on ef_dw_Organisation
            // below. It has to be dropped before that table, just like the keys that cross between
            // tables.
            DropForeignKey("dbo.ef_dw_Section", new []{"ParentSection_DeployedAssessmentId", "ParentSection_Id"}, "dbo.ef_dw_Section");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", "ResponseId", "dbo.ef_dw_AllocatedAssessmentResponse");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", new []{"DeployedAssessmentId", "InteractionId", "MappingId", "ItemId"}, "dbo.ef_dw_InteractionMapping");
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            DropForeignKey("dbo.ef_dw_InteractionMapping", new []{"DeployedAssessmentId", "InteractionId", "ItemId"}, "dbo.ef_dw_Interaction");
            DropForeignKey("dbo.ef_dw_InteractionMapping", "DeployedAssessmentId", "dbo.ef_dw_AllocatedAssessment");
            // The join table between choices and mappings refers to four-part keys on both sides.
            // Both constraints are dropped here, and both indexes further down, before either
            // parent table is dropped.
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
            // Indexes on the foreign key columns are dropped after their constraints and before
            // their tables. Each column list must match, name for name and in order, the one used
            // when the index was created, because the index name is derived from those columns.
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
            // The link tables go first. They hold keys into both ef_dw_User and the tables they
            // join, and dropping them early keeps the order safe even if their constraints change.
            DropTable("dbo.dw_AllocatedAssessmentResponsedw_User");
            DropTable("dbo.dw_InteractionChoicedw_InteractionMapping");
            DropTable("dbo.dw_Cohortdw_User");
            DropTable("dbo.dw_BlogPostdw_User");
            DropTable("dbo.dw_Userdw_AllocatedAssessment");
            // ef_dw_RunLog has no foreign key or index dropped above, so its position among the
            // drops is free.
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
            // ef_dw_Organisation is dropped before ef_dw_User, which held OrganisationId. This
            // only works because that key was removed above.
            DropTable("dbo.ef_dw_Organisation");
            DropTable("dbo.ef_dw_Cohort");
            DropTable("dbo.ef_dw_BlogPost");
            DropTable("dbo.ef_dw_BlogPostComment");
            DropTable("dbo.ef_dw_User");
            // ef_dw_AllocatedAssessment is dropped last because nearly every other dw table held a
            // key into it.
            DropTable("dbo.ef_dw_AllocatedAssessment");
            // The membership and agreement keys are re-added with cascade delete only after all dw
            // tables are gone. These are the same keys dropped at the top of this method, so the
            // two lists must stay matched by table, column and principal.
            AddForeignKey("dbo.aspnet_Roles", "ApplicationId", "dbo.aspnet_Applications", "ApplicationId", cascadeDelete: true);
            AddForeignKey("dbo.aspnet_Paths", "ApplicationId", "dbo.aspnet_Applications", "ApplicationId", cascadeDelete: true);
            AddForeignKey("dbo.aspnet_Membership", "ApplicationId", "dbo.aspnet_Applications", "ApplicationId", cascadeDelete: true);
            AddForeignKey("dbo.aspnet_Profile", "UserId", "dbo.aspnet_Users", "UserId", cascadeDelete: true);
            AddForeignKey("dbo.aspnet_Users", "ApplicationId", "dbo.aspnet_Applications", "ApplicationId", cascadeDelete: true);
            AddForeignKey("dbo.ef_Agreement", "OrganisationId", "dbo.ef_Organisation", "Id", cascadeDelete: true);
            AddForeignKey("dbo.ef_AcceptedAgreement", "AgreementId", "dbo.ef_Agreement", "Id", cascadeDelete: true);
        }
    }
}
