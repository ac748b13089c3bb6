namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class _20150511Group : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_20150511Group));
        
        string IMigrationMetadata.Id
        {
            get { return "201505111559283_20150511-Group"; }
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
                "dbo.ef_GroupType",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(maxLength: 256),
                        CreatedDate = c.DateTime(),
                        CreatedById = c.Guid(nullable: false),
                        ModifiedDate = c.DateTime(),
                        ModifiedById = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.ef_Privileges",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Permissions = c.Int(nullable: false),
                        IsGroupAssigned = c.Boolean(nullable: false),
                        IsSharedWithGroup = c.Boolean(nullable: false),
                        GroupId = c.Guid(nullable: false),
                        GroupUserId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(),
                        CreatedById = c.Guid(nullable: false),
                        ModifiedDate = c.DateTime(),
                        ModifiedById = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.GroupId)
                .ForeignKey("dbo.aspnet_Users", t => t.GroupUserId)
                .Index(t => t.GroupUserId)
                .Index(t => t.GroupId);
            
            AddColumn("dbo.ef_Organisation", "GroupTypeId", c => c.Guid());
            AddColumn("dbo.ef_Organisation", "StartDate", c => c.DateTime());
            AddColumn("dbo.ef_Organisation", "EndDate", c => c.DateTime());
            CreateIndex("dbo.ef_Organisation", "GroupTypeId");
            AddForeignKey("dbo.ef_Organisation", "GroupTypeId", "dbo.ef_GroupType", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_Privileges", "GroupUserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_Privileges", "GroupId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_Organisation", "GroupTypeId", "dbo.ef_GroupType");
            DropIndex("dbo.ef_Privileges", new[] { "GroupId" });
            DropIndex("dbo.ef_Privileges", new[] { "GroupUserId" });
            DropIndex("dbo.ef_Organisation", new[] { "GroupTypeId" });
            DropColumn("dbo.ef_Organisation", "EndDate");
            DropColumn("dbo.ef_Organisation", "StartDate");
            DropColumn("dbo.ef_Organisation", "GroupTypeId");
            DropTable("dbo.ef_Privileges");
            DropTable("dbo.ef_GroupType");
        }
    }
}
