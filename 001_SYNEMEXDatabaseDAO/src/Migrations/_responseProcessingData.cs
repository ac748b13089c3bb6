/*
 * Up creates dbo.ef_ResponseData with a Guid key and an integer ProcessedLevel; Down drops the
 * table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _responseProcessingData : DbMigration
    {
        public override void Up()
        {
            // Id has no identity setting, so the code inserting rows must supply each key itself.
            CreateTable(
                "dbo.ef_ResponseData",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        ProcessedLevel = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_ResponseData");
        }
    }
}
