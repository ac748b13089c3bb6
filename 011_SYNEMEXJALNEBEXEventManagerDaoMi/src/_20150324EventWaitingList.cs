using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class _20150324EventWaitingList : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_20150324EventWaitingList));

        string IMigrationMetadata.Id
        {
            get { return "201503241646562_20150324-EventWaitingList"; }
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
            CreateTable(
                "dbo.EventWaitingLists",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        EventInstanceId = c.Guid(nullable: false),
                        RegisteredId = c.Int(nullable: false),
                        RegisteredObjectId = c.Guid(nullable: false),
                        RegisteredDateTime = c.DateTime(),
                        RegisteredUserId = c.Guid(),
                        RegisteredGuestComment = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.EventInstances", t => t.EventInstanceId, cascadeDelete: true)
                .Index(t => t.EventInstanceId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.EventWaitingLists", "EventInstanceId", "dbo.EventInstances");
            DropIndex("dbo.EventWaitingLists", new[] { "EventInstanceId" });
            DropTable("dbo.EventWaitingLists");
        }
    }
}
