namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AssessmentLinkId : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AssessmentLinkId));
        
        string IMigrationMetadata.Id
        {
            get { return "201601080912157_AssessmentLinkId"; }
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
