/*
 * Entity Framework migration that moves dbo.ef_Interaction.Prompt from a Unicode string of at most
 * 1000 characters to a non-Unicode text column, and back in Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class promptToTextColumnType : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_Interaction", "Prompt", c => c.String(nullable: false, unicode: false, storeType: "text"));
        }
        
        public override void Down()
        {
            // Prompts longer than 1000 characters will not fit after rollback.
            AlterColumn("dbo.ef_Interaction", "Prompt", c => c.String(nullable: false, maxLength: 1000));
        }
    }
}
