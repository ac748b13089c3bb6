namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class TrackingData : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(TrackingData));
        
        public override void Up()
        {
            AddColumn("dbo.ef_Tracking", "Score", c => c.Int(nullable: false));
            AddColumn("dbo.ef_Tracking", "Duration", c => c.Double(nullable: false));
            AddColumn("dbo.ef_Tracking", "Status", c => c.Int(nullable: false));
            AddColumn("dbo.ef_Tracking", "Attempts", c => c.Int(nullable: false));
            AddColumn("dbo.ef_Tracking", "DateStarted", c => c.DateTime(nullable: false));
            AddColumn("dbo.ef_Tracking", "DateUpdated", c => c.DateTime(nullable: false));
            AddColumn("dbo.ef_Tracking", "DateCompleted", c => c.DateTime());
            AddColumn("dbo.ef_Tracking", "Type", c => c.Int(nullable: false));
            AddColumn("dbo.ef_Tracking", "Data", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Tracking", "Data");
            DropColumn("dbo.ef_Tracking", "Type");
            DropColumn("dbo.ef_Tracking", "DateCompleted");
            DropColumn("dbo.ef_Tracking", "DateUpdated");
            DropColumn("dbo.ef_Tracking", "DateStarted");
            DropColumn("dbo.ef_Tracking", "Attempts");
            DropColumn("dbo.ef_Tracking", "Status");
            DropColumn("dbo.ef_Tracking", "Duration");
            DropColumn("dbo.ef_Tracking", "Score");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201502101804587_TrackingData"; }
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
