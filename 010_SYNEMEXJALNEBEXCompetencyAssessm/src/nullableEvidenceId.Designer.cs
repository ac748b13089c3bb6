namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class nullableEvidenceId : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(nullableEvidenceId));
        
        string IMigrationMetadata.Id
        {
            get { return "201405081238085_nullableEvidenceId"; }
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
