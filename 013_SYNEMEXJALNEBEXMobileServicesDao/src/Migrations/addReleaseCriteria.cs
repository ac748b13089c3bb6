namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class addReleaseCriteria : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(addReleaseCriteria));
        
        string IMigrationMetadata.Id
        {
            get { return "201411281624174_addReleaseCriteria"; }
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
                "dbo.ReleaseCriterians",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ApplicationUserId = c.Guid(nullable: false),
                        particleAccelerationInG = c.DateTime(),
                        processed = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ReleaseCriterians");
        }
    }
}
