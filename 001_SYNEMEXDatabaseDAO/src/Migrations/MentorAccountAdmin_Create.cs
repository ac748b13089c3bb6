/*
 * Creates the ef_MentorAccountAdmin table, whose required OrgId references ef_Organisation and is
 * indexed. Down drops the foreign key, then the index, then the table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MentorAccountAdmin_Create : DbMigration
    {
        public override void Up()
        {
            // Id is marked identity, so the database generates the Guid for new rows.
            // UserAccountId is a nullable string of unbounded length with no foreign key.
            CreateTable(
                "dbo.ef_MentorAccountAdmin",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrgId = c.Guid(nullable: false),
                        UserAccountId = c.String(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.OrgId)
                .Index(t => t.OrgId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_MentorAccountAdmin", "OrgId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_MentorAccountAdmin", new[] { "OrgId" });
            DropTable("dbo.ef_MentorAccountAdmin");
        }
    }
}
