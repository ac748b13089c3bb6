namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class LinkUsersAndOrgs : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(LinkUsersAndOrgs));

        public override void Up()
        {
            CreateTable(
                "dbo.ef_aspnet_UsersInOrganisations",
                c => new
                    {
                        UserId = c.Guid(nullable: false),
                        Id = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.UserId, t.Id })
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .ForeignKey("dbo.ef_Organisation", t => t.Id)
                .Index(t => t.UserId)
                .Index(t => t.Id);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_aspnet_UsersInOrganisations", "Id", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_aspnet_UsersInOrganisations", "UserId", "dbo.aspnet_Users");
            DropIndex("dbo.ef_aspnet_UsersInOrganisations", new[] { "Id" });
            DropIndex("dbo.ef_aspnet_UsersInOrganisations", new[] { "UserId" });
            DropTable("dbo.ef_aspnet_UsersInOrganisations");
        }

        string IMigrationMetadata.Id
        {
            get { return "201412162110002_LinkUsersAndOrgs"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
