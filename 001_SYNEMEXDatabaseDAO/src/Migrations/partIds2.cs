/*
 * Renames the join table between interaction mappings and interaction choices so that the mapping
 * comes first in its name. It then rebuilds the table's primary key over the same eight columns,
 * with the four mapping columns leading. Down restores the choice-first key and then the old name.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class partIds2 : DbMigration
    {
        public override void Up()
        {
            RenameTable(name: "dbo.dw_InteractionChoicedw_InteractionMapping", newName: "dw_InteractionMappingdw_InteractionChoice");
            // The key columns cannot be reordered in place, so the key is dropped and added again.
            // The rename runs first, so both key steps address the new table name.
            DropPrimaryKey("dbo.dw_InteractionMappingdw_InteractionChoice");
            AddPrimaryKey("dbo.dw_InteractionMappingdw_InteractionChoice", new[] { "dw_InteractionMapping_DeployedAssessmentId", "dw_InteractionMapping_InteractionId", "dw_InteractionMapping_Id", "dw_InteractionMapping_ItemId", "dw_InteractionChoice_DeployedAssessmentId", "dw_InteractionChoice_InteractionId", "dw_InteractionChoice_Id", "dw_InteractionChoice_ItemId" });
        }
        
        public override void Down()
        {
            DropPrimaryKey("dbo.dw_InteractionMappingdw_InteractionChoice");
            AddPrimaryKey("dbo.dw_InteractionMappingdw_InteractionChoice", new[] { "dw_InteractionChoice_DeployedAssessmentId", "dw_InteractionChoice_InteractionId", "dw_InteractionChoice_Id", "dw_InteractionChoice_ItemId", "dw_InteractionMapping_DeployedAssessmentId", "dw_InteractionMapping_InteractionId", "dw_InteractionMapping_Id", "dw_InteractionMapping_ItemId" });
            RenameTable(name: "dbo.dw_InteractionMappingdw_InteractionChoice", newName: "dw_InteractionChoicedw_InteractionMapping");
        }
    }
}
