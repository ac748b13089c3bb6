namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class EvidecenFileName : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EvidecenFileName));

        string IMigrationMetadata.Id
        {
            get { return "201509011032340_EvidecenFileName"; }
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
