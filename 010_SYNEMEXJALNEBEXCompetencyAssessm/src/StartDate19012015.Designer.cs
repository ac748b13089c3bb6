namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class StartDate19012015 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(StartDate19012015));
        
        string IMigrationMetadata.Id
        {
            get { return "201501191724551_StartDate-19012015"; }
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
