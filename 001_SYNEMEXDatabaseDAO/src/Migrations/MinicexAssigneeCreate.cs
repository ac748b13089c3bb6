/*
 * Adds the ef_MinicexAssignee table on upgrade and removes it, with its rows, on downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class MinicexAssigneeCreate : DbMigration
    {
        public override void Up()
        {
            // Only UserEmail may be NULL, so CertificateId and IsExaminer must be given on insert,
            // and the database generates Id. No index or foreign key is declared beyond the
            // primary key.
            CreateTable(
                "dbo.ef_MinicexAssignee",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        UserEmail = c.String(),
                        CertificateId = c.Int(nullable: false),
                        IsExaminer = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_MinicexAssignee");
        }
    }
}
