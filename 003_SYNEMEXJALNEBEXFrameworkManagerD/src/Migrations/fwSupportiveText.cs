namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using SYNEMEX.Database.DAO;
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Linq;
	using System.Data;
	using System.Data.Entity;
	using System.Data.Entity.Infrastructure;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class fwSupportiveText : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(fwSupportiveText));

        string IMigrationMetadata.Id
        {
            get { return "201603080948320_fwSupportiveText"; }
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
                "dbo.SupportiveTexts",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        CompetencyId = c.Guid(nullable: false),
                        TypeId = c.Int(nullable: false),
                        Text = c.String(maxLength: 800),
                        CreatedDate = c.DateTimeOffset(nullable: false, precision: 7),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Competencies", t => t.CompetencyId, cascadeDelete: true)
                .Index(t => t.CompetencyId);
        }

        public override void Down()
        {
            DropForeignKey("dbo.SupportiveTexts", "CompetencyId", "dbo.Competencies");
            DropIndex("dbo.SupportiveTexts", new[] { "CompetencyId" });
            DropTable("dbo.SupportiveTexts");
        }
    }
}
