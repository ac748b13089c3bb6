/*
 * Creates the ef_QbQuestionAction table keyed by a Guid, and Down drops the whole table,
 * discarding any rows stored in it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class QbActionCreate : DbMigration
    {
        public override void Up()
        {
            // identity: true on GuidKey makes the database generate the key on insert; StateId is
            // capped at 50 characters while QID has no length limit.
            CreateTable(
                "dbo.ef_QbQuestionAction",
                c => new
                    {
                        GuidKey = c.Guid(nullable: false, identity: true),
                        OLocation = c.Int(nullable: false),
                        StateId = c.String(maxLength: 50),
                        OAction = c.Guid(nullable: false),
                        QID = c.String(),
                    })
                .PrimaryKey(t => t.GuidKey);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_QbQuestionAction");
        }
    }
}
