namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class _20150121AddFrequency : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_20150121AddFrequency));
        
        string IMigrationMetadata.Id
        {
            get { return "201501211356132_20150121-AddFrequency"; }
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
