namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class PrivilegeDeploymentParameter2015 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(PrivilegeDeploymentParameter2015));
        
        string IMigrationMetadata.Id
        {
            get { return "201511031711359_PrivilegeDeploymentParameter-2015"; }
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
                "dbo.ef_PrivilegeDeploymentProfile",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        PrivilageId = c.Guid(nullable: false),
                        OrganizationId = c.Guid(),
                        DepartmentId = c.Int(nullable: false),
                        HRUserId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(),
                        CreatedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Privileges", t => t.PrivilageId, cascadeDelete: true)
                .Index(t => t.PrivilageId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_PrivilegeDeploymentProfile", "PrivilageId", "dbo.ef_Privileges");
            DropIndex("dbo.ef_PrivilegeDeploymentProfile", new[] { "PrivilageId" });
            DropTable("dbo.ef_PrivilegeDeploymentProfile");
        }
    }
}
