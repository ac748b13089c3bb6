namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class ReservationIdAdded : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ReservationIdAdded));
        
        public override void Up()
        {
            AddColumn("dbo.EventResources", "ReservationId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EventResources", "ReservationId");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201503301043211_ReservationIdAdded"; }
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
