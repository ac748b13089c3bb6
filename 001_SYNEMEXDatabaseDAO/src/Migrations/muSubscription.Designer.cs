namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class muSubscription : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(muSubscription));

        string IMigrationMetadata.Id
        {
            get { return "201509021456571_muSubscription"; }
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
