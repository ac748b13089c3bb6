namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class ProcessRatherThanManual : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Integration", "Process", c => c.Int(nullable: false));
            DropColumn("dbo.ef_Integration", "Manual");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ef_Integration", "Manual", c => c.Boolean(nullable: false));
            DropColumn("dbo.ef_Integration", "Process");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201611281700452_ProcessRatherThanManual"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(ProcessRatherThanManual));
    }
}
