using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class _201503024remvoeRequired : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_201503024remvoeRequired));

        string IMigrationMetadata.Id
        {
            get { return "201503241407564_201503024-remvoeRequired"; }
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
            AlterColumn("dbo.EventInstances", "EventType", c => c.Guid());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.EventInstances", "EventType", c => c.Guid(nullable: false));
        }
    }
}
