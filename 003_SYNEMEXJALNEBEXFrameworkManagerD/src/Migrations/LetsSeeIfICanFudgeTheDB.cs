/*
 * Records the parent link on Competencies as a named self-referencing foreign key that is not
 * enforced; Down drops it by that name.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class LetsSeeIfICanFudgeTheDB : DbMigration
    {
        public override void Up()
        {
          Sql("ALTER TABLE dbo.Competencies WITH NOCHECK ADD CONSTRAINT [FK_Competencies_Competencies] FOREIGN KEY ([ParentId]) REFERENCES dbo.Competencies ([Id])\t ON UPDATE  NO ACTION ON DELETE  NO ACTION  NOT FOR REPLICATION");
          // WITH NOCHECK above skips only the rows already present; this line also stops checks on
          // later inserts and updates.
          Sql("ALTER TABLE dbo.Competencies NOCHECK CONSTRAINT FK_Competencies_Competencies");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Competencies", "FK_Competencies_Competencies");
        }
    }
}
