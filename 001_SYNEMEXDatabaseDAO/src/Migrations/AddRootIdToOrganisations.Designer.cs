namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AddRootIdToOrganisations : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRootIdToOrganisations));
        
        string IMigrationMetadata.Id
        {
            get { return "201412121350503_AddRootIdToOrganisations"; }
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
