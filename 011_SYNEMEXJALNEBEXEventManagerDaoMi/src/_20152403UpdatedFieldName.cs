using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class _20152403UpdatedFieldName : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_20152403UpdatedFieldName));

        string IMigrationMetadata.Id
        {
            get { return "201503241651559_20152403-UpdatedFieldName"; }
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
            AddColumn("dbo.EventWaitingLists", "RegisteredType", c => c.Int(nullable: false));
            DropColumn("dbo.EventWaitingLists", "EventStatus");
        }
        
        public override void Down()
        {
            AddColumn("dbo.EventWaitingLists", "EventStatus", c => c.Int(nullable: false));
            DropColumn("dbo.EventWaitingLists", "RegisteredType");
        }
    }
}
