using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class _20150327WaitingList : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_20150327WaitingList));

        string IMigrationMetadata.Id
        {
            get { return "201503271021095_20150327-WaitingList"; }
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
            DropForeignKey("dbo.EventWaitingLists", "EventInstanceId", "dbo.EventInstances");
            DropIndex("dbo.EventWaitingLists", new[] { "EventInstanceId" });
            AddColumn("dbo.EventWaitingLists", "LinkedObjectId", c => c.Guid(nullable: false));
            AddColumn("dbo.EventWaitingLists", "ObjectType", c => c.Int(nullable: false));
            DropColumn("dbo.EventWaitingLists", "EventInstanceId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.EventWaitingLists", "EventInstanceId", c => c.Guid(nullable: false));
            DropColumn("dbo.EventWaitingLists", "ObjectType");
            DropColumn("dbo.EventWaitingLists", "LinkedObjectId");
            CreateIndex("dbo.EventWaitingLists", "EventInstanceId");
            AddForeignKey("dbo.EventWaitingLists", "EventInstanceId", "dbo.EventInstances", "Id", cascadeDelete: true);
        }
    }
}
