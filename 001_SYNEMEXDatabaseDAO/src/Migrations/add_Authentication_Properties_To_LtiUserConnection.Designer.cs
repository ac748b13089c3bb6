namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class add_Authentication_Properties_To_LtiUserConnection : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(add_Authentication_Properties_To_LtiUserConnection));
        
        string IMigrationMetadata.Id
        {
            get { return "201711141127543_add_Authentication_Properties_To_LtiUserConnection"; }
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
