namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class EventBilling_model_contact_property_added : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EventBilling_model_contact_property_added));
        
        public override void Up()
        {
            AddColumn("dbo.EventBillings", "Contact", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EventBillings", "Contact");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201504011508434_EventBilling_model_contact_property_added"; }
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
