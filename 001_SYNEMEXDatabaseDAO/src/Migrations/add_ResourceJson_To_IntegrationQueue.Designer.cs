namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class add_ResourceJson_To_IntegrationQueue : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(add_ResourceJson_To_IntegrationQueue));
        
        string IMigrationMetadata.Id
        {
            get { return "201804041415520_add_ResourceJson_To_IntegrationQueue"; }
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
