namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed class ResourceIdsForResponseItems : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ResourceIdsForResponseItems));
        
        string IMigrationMetadata.Id
        {
            get { return "201404021436282_ResourceIdsForResponseItems"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.ItemResponses", "resourceIds", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ItemResponses", "resourceIds");
        }
    }
}
