namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class InteractionOptionVersion : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InteractionOptionVersion));
        
        string IMigrationMetadata.Id
        {
            get { return "201611031223214_InteractionOptionVersion"; }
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
            DropPrimaryKey("dbo.ef_InteractionOption");
            AddPrimaryKey("dbo.ef_InteractionOption", new[] { "Id", "InteractionId", "QuestionId", "Version" });
        }
        
        public override void Down()
        {
            DropPrimaryKey("dbo.ef_InteractionOption");
            AddPrimaryKey("dbo.ef_InteractionOption", new[] { "Id", "InteractionId", "QuestionId" });
        }
    }
}
