namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class mu_ViewerType : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(mu_ViewerType));

        string IMigrationMetadata.Id
        {
            get { return "201509031401288_mu_ViewerType"; }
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
