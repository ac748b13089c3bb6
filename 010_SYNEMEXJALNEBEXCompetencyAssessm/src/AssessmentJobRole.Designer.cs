namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed partial class AssessmentJobRole : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AssessmentJobRole));
        
        string IMigrationMetadata.Id
        {
            get { return "201401221545055_AssessmentJobRole"; }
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
