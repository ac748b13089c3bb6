namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class AssessmentVersion : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AssessmentVersion));
        
        string IMigrationMetadata.Id
        {
            get { return "201611031104356_AssessmentVersion"; }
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
                "dbo.ef_AssessmentVersion",
                c => new
                    {
                        AssessmentId = c.Int(nullable: false, identity: true),
                        Version = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.AssessmentId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_AssessmentVersion");
        }
    }
}
