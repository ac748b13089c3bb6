namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class dwAdditionalColumnsForFileUploads : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(dwAdditionalColumnsForFileUploads));
        
        string IMigrationMetadata.Id
        {
            get { return "202004220911204_dwAdditionalColumnsForFileUploads"; }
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
