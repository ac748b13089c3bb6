namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class EFEventtype : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EFEventtype));
        
        string IMigrationMetadata.Id
        {
            get { return "201711141132489_EFEventtype"; }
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
