namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class dw_BetterManyToManyNames : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(dw_BetterManyToManyNames));
        
        string IMigrationMetadata.Id
        {
            get { return "201501051612568_dw_BetterManyToManyNames"; }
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
