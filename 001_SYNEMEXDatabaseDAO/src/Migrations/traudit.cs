/*
 * Creates dbo.ef_TrainingRecordChange, keyed by a Guid, with a transcript id, field name, old and
 * new values, reason, exception text, file name and required creation time; downgrade drops the
 * table and its rows.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class traudit : DbMigration
    {
        public override void Up()
        {
            // With identity: true the database supplies each Id; the old and new value columns are
            // nullable Guids.
            CreateTable(
                "dbo.ef_TrainingRecordChange",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        TrancriptId = c.Guid(nullable: false),
                        FieldName = c.String(),
                        OldValue = c.Guid(),
                        NewValue = c.Guid(),
                        Reason = c.String(),
                        Exception = c.String(),
                        FileName = c.String(),
                        Created = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_TrainingRecordChange");
        }
    }
}
