namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AssessmentProgress30092014 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AssessmentProgress30092014));
        
        string IMigrationMetadata.Id
        {
            get { return "201409301027530_AssessmentProgress30092014"; }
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
