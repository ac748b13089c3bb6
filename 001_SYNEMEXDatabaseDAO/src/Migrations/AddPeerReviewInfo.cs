namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.1-30610")]
    
    public sealed class AddPeerReviewInfo : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(AddPeerReviewInfo));
        
        
        public override void Up()
        {
            AddColumn("dbo.ef_dw_AllocatedAssessment", "PeerAssessment", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_AllocatedAssessment", "SingleAttempt", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_AllocatedAssessment", "EditableResponse", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_AllocatedAssessment", "ManditoryWeb", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_AllocatedAssessment", "Placement", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_AllocatedAssessment", "SchemeScored", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_AllocatedAssessment", "SchemeId", c => c.String());
            AddColumn("dbo.ef_dw_AllocatedAssessmentResponse", "ReviewerId", c => c.Guid());
            CreateIndex("dbo.ef_dw_AllocatedAssessmentResponse", "ReviewerId");
            AddForeignKey("dbo.ef_dw_AllocatedAssessmentResponse", "ReviewerId", "dbo.ef_dw_User", "Id");
            Sql("UPDATE ef_dw_AllocatedAssessment set Parsed = 0");
            Sql("UPDATE ef_dw_AllocatedAssessmentResponse set Parsed = 0, BodyParsed = 0");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_dw_AllocatedAssessmentResponse", "ReviewerId", "dbo.ef_dw_User");
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponse", new[] { "ReviewerId" });
            DropColumn("dbo.ef_dw_AllocatedAssessmentResponse", "ReviewerId");
            DropColumn("dbo.ef_dw_AllocatedAssessment", "SchemeId");
            DropColumn("dbo.ef_dw_AllocatedAssessment", "SchemeScored");
            DropColumn("dbo.ef_dw_AllocatedAssessment", "Placement");
            DropColumn("dbo.ef_dw_AllocatedAssessment", "ManditoryWeb");
            DropColumn("dbo.ef_dw_AllocatedAssessment", "EditableResponse");
            DropColumn("dbo.ef_dw_AllocatedAssessment", "SingleAttempt");
            DropColumn("dbo.ef_dw_AllocatedAssessment", "PeerAssessment");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201501070928170_AddPeerReviewInfo"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
