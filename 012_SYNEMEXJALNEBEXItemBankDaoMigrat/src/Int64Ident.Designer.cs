namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class Int64Ident : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Int64Ident));
        
        string IMigrationMetadata.Id
        {
            get { return "201407221618563_Int64Ident"; }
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
