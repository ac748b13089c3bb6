using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class _201503024remvoeRequiredSessions : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_201503024remvoeRequiredSessions));

        string IMigrationMetadata.Id
        {
            get { return "201503241408453_201503024-remvoeRequiredSessions"; }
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
            AlterColumn("dbo.EventSessions", "StartDateTime", c => c.DateTime());
            AlterColumn("dbo.EventSessions", "EndDateTime", c => c.DateTime());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.EventSessions", "EndDateTime", c => c.DateTime(nullable: false));
            AlterColumn("dbo.EventSessions", "StartDateTime", c => c.DateTime(nullable: false));
        }
    }
}
