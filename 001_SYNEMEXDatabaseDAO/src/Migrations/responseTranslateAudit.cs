/*
 * Creates dbo.ef_TranslatedResponse, keyed by a database-generated Guid, recording a translate
 * revision queue id with created and processed timestamps; Down drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class responseTranslateAudit : DbMigration
    {
        public override void Up()
        {
            // ProcessedDate starts non-nullable here; nullabledateranslate later relaxes it.
            CreateTable(
                "dbo.ef_TranslatedResponse",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        TranslateRevisionQueueId = c.Int(nullable: false),
                        CreatedAt = c.DateTime(nullable: false),
                        ProcessedDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_TranslatedResponse");
        }
    }
}
