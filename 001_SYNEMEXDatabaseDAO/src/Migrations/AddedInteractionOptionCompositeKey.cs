/*
 * Entity Framework migration that widens the ef_InteractionOption primary key from Id alone to Id,
 * InteractionId and QuestionId, and narrows it back on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddedInteractionOptionCompositeKey : DbMigration
    {
        public override void Up()
        {
            DropPrimaryKey("dbo.ef_InteractionOption");
            // With this key, one Id may repeat across different interaction and question pairs.
            AddPrimaryKey("dbo.ef_InteractionOption", new[] { "Id", "InteractionId", "QuestionId" });
        }
        
        public override void Down()
        {
            DropPrimaryKey("dbo.ef_InteractionOption");
            // Rows sharing an Id must be gone first, or this key cannot be created.
            AddPrimaryKey("dbo.ef_InteractionOption", "Id");
        }
    }
}
