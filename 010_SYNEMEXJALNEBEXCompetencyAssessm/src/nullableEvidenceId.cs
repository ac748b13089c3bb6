namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed partial class nullableEvidenceId : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.CompetencyEvidenceResponses", "EvidenceId", c => c.Guid());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.CompetencyEvidenceResponses", "EvidenceId", c => c.Guid(nullable: false));
        }
    }
}
