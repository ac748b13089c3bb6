namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class AddRootIdToOrganisations : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Organisation", "RootId", c => c.Guid());
            AlterColumn("dbo.ef_Organisation", "CreatedBy", c => c.Guid(nullable: false));
            AlterColumn("dbo.ef_Organisation", "CreatedOn", c => c.DateTime(nullable: false));
            AlterColumn("dbo.ef_Agreement", "CreatedBy", c => c.Guid(nullable: false));
            AlterColumn("dbo.ef_Agreement", "CreatedOn", c => c.DateTime(nullable: false));
            CreateIndex("dbo.ef_Organisation", "RootId");
            AddForeignKey("dbo.ef_Organisation", "RootId", "dbo.ef_Organisation", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_Organisation", "RootId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_Organisation", new[] { "RootId" });
            AlterColumn("dbo.ef_Agreement", "CreatedOn", c => c.DateTime());
            AlterColumn("dbo.ef_Agreement", "CreatedBy", c => c.Guid());
            AlterColumn("dbo.ef_Organisation", "CreatedOn", c => c.DateTime());
            AlterColumn("dbo.ef_Organisation", "CreatedBy", c => c.Guid());
            DropColumn("dbo.ef_Organisation", "RootId");
        }
    }
}
