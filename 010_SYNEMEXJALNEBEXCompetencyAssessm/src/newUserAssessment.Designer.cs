namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class newUserAssessment : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(newUserAssessment));
        
        string IMigrationMetadata.Id
        {
            get { return "201404301018076_newUserAssessment"; }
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
