namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class LDAPDashboard : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(LDAPDashboard));
        
        string IMigrationMetadata.Id
        {
            get { return "201506081301174_LDAP-Dashboard"; }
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
