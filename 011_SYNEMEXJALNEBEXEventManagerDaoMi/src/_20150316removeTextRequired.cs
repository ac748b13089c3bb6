using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class _20150316removeTextRequired : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_20150316removeTextRequired));

        string IMigrationMetadata.Id
        {
            get { return "201503161742164_20150316-removeTextRequired"; }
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
            AlterColumn("dbo.EventCertificates", "Text", c => c.String(maxLength: 100));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.EventCertificates", "Text", c => c.String(nullable: false, maxLength: 100));
        }
    }
}
