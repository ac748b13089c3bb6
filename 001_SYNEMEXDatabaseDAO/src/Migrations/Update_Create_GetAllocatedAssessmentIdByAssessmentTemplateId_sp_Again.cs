namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class Update_Create_GetAllocatedAssessmentIdByAssessmentTemplateId_sp_Again : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Create_GetAllocatedAssessmentIdByAssessmentTemplateId_sp_Again));
        
        string IMigrationMetadata.Id
        {
            get { return "201511031207177_Update_Create_GetAllocatedAssessmentIdByAssessmentTemplateId_sp_Again"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            DropStoredProcedure("dbo.GetAllocatedAssessmentIdByAssessmentTemplateId");
            
            CreateStoredProcedure(
                "dbo.GetAllocatedAssessmentIdByAssessmentTemplateId",
                p => new
                    {
                        assessmentTemplateId = p.Int(),
                    },
                body:
                    @"SELECT AllocatedAssessmentId FROM ef_AssessmentLink WHERE AssessmentTemplateId = @assessmentTemplateId"
            );
            
        }
        
        public override void Down()
        {
            DropStoredProcedure("dbo.GetAllocatedAssessmentIdByAssessmentTemplateId");
            
            CreateStoredProcedure(
                "dbo.GetAllocatedAssessmentIdByAssessmentTemplateId",
                p => new
                    {
                        assessmentTemplateId = p.Int(),
                    },
                body:
                    @"SELECT AllocatedAssessmentId FROM AssessmentLink WHERE AssessmentTemplateId = @assessmentTemplateId"
            );
            
        }
    }
}
