namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class AddedIsDefautFieldToTheDashboardModel : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddedIsDefautFieldToTheDashboardModel));
        
        string IMigrationMetadata.Id
        {
            get { return "201507131245134_AddedIsDefautFieldToTheDashboardModel"; }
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
            this.AddColumn("dbo.ef_Dashboard", "IsDefault", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            this.DropColumn("dbo.ef_Dashboard", "IsDefault");
        }
    }
}
