/*
 * Creates dbo.ef_ResponseSearch, keyed by a database-generated Guid, and
 * dbo.ef_ResponseSearchResponses, whose rows each point to one search row through ResponseSearchId
 * and carry an integer Response; Down removes both.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations {
    public partial class EnhancedResponseSearching : DbMigration {
        public override void Up() {
            CreateTable(
                "dbo.ef_ResponseSearch",
                c => new
                {
                    Id = c.Guid(nullable: false, identity: true),
                    Name = c.String(),
                    Description = c.String(),
                    FromDate = c.DateTime(nullable: false),
                    ToDate = c.DateTime(),
                    CreatedBy = c.String(),
                    CreatedDate = c.DateTime(),
                    ModifiedBy = c.Guid(),
                    ModifiedDate = c.DateTime(),
                    Program = c.Guid(),
                })
                .PrimaryKey(t => t.Id);

            CreateTable(
                "dbo.ef_ResponseSearchResponses",
                c => new
                {
                    Id = c.Guid(nullable: false, identity: true),
                    ResponseSearchId = c.Guid(nullable: false),
                    Response = c.Int(nullable: false),
                })
                .PrimaryKey(t => new { t.Id, t.ResponseSearchId })
                .ForeignKey("dbo.ef_ResponseSearch", t => t.ResponseSearchId)
                .Index(t => t.ResponseSearchId);
        }
        
        public override void Down()
        {
            // The child table's foreign key, index and table go before the parent table it
            // references.
            DropForeignKey("dbo.ef_ResponseSearchResponses", "ResponseSearchId", "dbo.ef_ResponseSearch");
            DropIndex("dbo.ef_ResponseSearchResponses", new[] { "ResponseSearchId" });
            DropTable("dbo.ef_ResponseSearchResponses");
            DropTable("dbo.ef_ResponseSearch");
        }
    }
}
