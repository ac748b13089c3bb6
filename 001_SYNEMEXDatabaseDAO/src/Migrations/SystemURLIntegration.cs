namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class SystemURLIntegration : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Integration", "SystemUrl", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Integration", "SystemUrl");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201611301144290_SystemURLIntegration"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(SystemURLIntegration));
    }
}
