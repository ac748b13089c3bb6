namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using SYNEMEX.Database.DAO;
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
	using System.Data;
	using System.Data.Entity;
	using System.Data.Entity.Infrastructure;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class stringlength150 : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(stringlength150));

        string IMigrationMetadata.Id
        {
            get { return "201512141706363_string-length150"; }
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
            AlterColumn("dbo.Competencies", "Name", c => c.String(nullable: false, maxLength: 150));
        }

        public override void Down()
        {
            AlterColumn("dbo.Competencies", "Name", c => c.String(nullable: false, maxLength: 75));
        }
    }
}
