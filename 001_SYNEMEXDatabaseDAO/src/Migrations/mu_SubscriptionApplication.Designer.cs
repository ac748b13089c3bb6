namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class mu_SubscriptionApplication : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(mu_SubscriptionApplication));
        
        string IMigrationMetadata.Id
        {
            get { return "201511101023067_mu_SubscriptionApplication"; }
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
