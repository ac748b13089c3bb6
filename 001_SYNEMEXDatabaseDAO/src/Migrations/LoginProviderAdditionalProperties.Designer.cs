namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class LoginProviderAdditionalProperties : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(LoginProviderAdditionalProperties));
        
        string IMigrationMetadata.Id
        {
            get { return "201610140843445_LoginProviderAdditionalProperties"; }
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
