/*
 * Adds three length-limited string columns to two tables in Up; Down drops the same columns in
 * reverse order of creation.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class dwAdditionalColumnsForFileUploads : DbMigration
    {
        public override void Up()
        {
            // No nullable flag is given, so all three columns allow NULL and existing rows get
            // NULL.
            AddColumn("dbo.ef_dw_Interaction", "SubType", c => c.String(maxLength: 255));
            AddColumn("dbo.ef_dw_Interaction", "SecondaryInteractionId", c => c.String(maxLength: 100));
            AddColumn("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", "BaseType", c => c.String(maxLength: 20));
        }
        
        public override void Down()
        {
            // Drops run in reverse of the adds in Up.
            DropColumn("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", "BaseType");
            DropColumn("dbo.ef_dw_Interaction", "SecondaryInteractionId");
            DropColumn("dbo.ef_dw_Interaction", "SubType");
        }
    }
}
