namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class levelDefault : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(levelDefault));
        
        string IMigrationMetadata.Id
        {
            get { return "201607191638180_levelDefault"; }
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
