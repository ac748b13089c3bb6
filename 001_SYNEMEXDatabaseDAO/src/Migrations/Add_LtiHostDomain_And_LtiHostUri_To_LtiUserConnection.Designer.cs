namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class Add_LtiHostDomain_And_LtiHostUri_To_LtiUserConnection : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_LtiHostDomain_And_LtiHostUri_To_LtiUserConnection));
        
        string IMigrationMetadata.Id
        {
            get { return "201711141159083_Add_LtiHostDomain_And_LtiHostUri_To_LtiUserConnection"; }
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
