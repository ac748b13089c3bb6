/*
 * Creates the ef_mu_PodAssessment table on Up and drops it on Down, so the two steps undo each
 * other.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PODAss : DbMigration
    {
        public override void Up()
        {
            // Id is marked identity, so the database generates the Guid key. PodId, AssessorId and
            // AssessBy get no foreign key or index, so the database does not check what they point
            // to.
            CreateTable(
                "dbo.ef_mu_PodAssessment",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        PodId = c.Guid(nullable: false),
                        AssessorId = c.Guid(nullable: false),
                        AssessPoint = c.Int(nullable: false),
                        AssessBy = c.Guid(nullable: false),
                        AssessDate = c.DateTime(nullable: false, precision: 0),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_mu_PodAssessment");
        }
    }
}
