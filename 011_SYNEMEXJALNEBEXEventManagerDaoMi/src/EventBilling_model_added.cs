namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class EventBilling_model_added : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EventBilling_model_added));
        
        public override void Up()
        {
            CreateTable(
                "dbo.EventBillings",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        EventInstanceId = c.Guid(),
                        IdInvoiceRecipientAddress = c.String(),
                        IdInvoicePayingAddress = c.String(),
                        CreatorId = c.Guid(nullable: false),
                        InvoiceRecipientId = c.Guid(nullable: false),
                        CreatedAt = c.DateTime(nullable: false),
                        CreationApprovedAt = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.EventBillings");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201504011330280_EventBilling_model_added"; }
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
