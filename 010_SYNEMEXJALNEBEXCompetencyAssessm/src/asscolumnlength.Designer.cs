namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class asscolumnlength : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(asscolumnlength));
        
        string IMigrationMetadata.Id
        {
            get { return "201605260918134_asscolumnlength"; }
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
