namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class allowmultipleattribute : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(allowmultipleattribute));
        
        string IMigrationMetadata.Id
        {
            get { return "201408211157364_allowmultipleattribute"; }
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
