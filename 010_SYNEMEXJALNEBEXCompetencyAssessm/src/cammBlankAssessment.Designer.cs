namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class cammBlankAssessment : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(cammBlankAssessment));
        
        string IMigrationMetadata.Id
        {
            get { return "201603300956173_cammBlankAssessment"; }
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
