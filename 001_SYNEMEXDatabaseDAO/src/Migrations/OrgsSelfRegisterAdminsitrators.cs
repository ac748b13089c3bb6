namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.1-30610")]
    
    public sealed class OrgsSelfRegisterAdminsitrators : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(OrgsSelfRegisterAdminsitrators));
        
        
        public override void Up()
        {
            CreateTable(
                "dbo.ef_OrganisationAdministrators",
                c => new
                    {
                        Organisation_Id = c.Guid(nullable: false),
                        aspnet_Users_UserId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.Organisation_Id, t.aspnet_Users_UserId })
                .ForeignKey("dbo.ef_Organisation", t => t.Organisation_Id)
                .ForeignKey("dbo.aspnet_Users", t => t.aspnet_Users_UserId)
                .Index(t => t.Organisation_Id)
                .Index(t => t.aspnet_Users_UserId);
            
            AddColumn("dbo.ef_Organisation", "SelfRegistrationEnabled", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_OrganisationAdministrators", "aspnet_Users_UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_OrganisationAdministrators", "Organisation_Id", "dbo.ef_Organisation");
            DropIndex("dbo.ef_OrganisationAdministrators", new[] { "aspnet_Users_UserId" });
            DropIndex("dbo.ef_OrganisationAdministrators", new[] { "Organisation_Id" });
            DropColumn("dbo.ef_Organisation", "SelfRegistrationEnabled");
            DropTable("dbo.ef_OrganisationAdministrators");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201502041207547_Orgs-SelfRegister-Adminsitrators"; }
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
