namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class dw_ExplicitIds : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(dw_ExplicitIds));
        
        string IMigrationMetadata.Id
        {
            get { return "201501041816240_dw_ExplicitIds"; }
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
