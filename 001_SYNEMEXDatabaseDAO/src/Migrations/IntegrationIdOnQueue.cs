namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class IntegrationIdOnQueue : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.ef_IntegrationQueue", "IntegrationId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_IntegrationQueue", "IntegrationId");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201611251302302_IntegrationIdOnQueue"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(IntegrationIdOnQueue));
    }
}
