/*
 * Migration that adds the ef_ResponseDeletion table, which records a ResponseId with when and by
 * whom it was deleted; Down drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DeletedresponseAudit : DbMigration
    {
        public override void Up()
        {
            // The table has no foreign keys, and the database generates Id.
            CreateTable(
                "dbo.ef_ResponseDeletion",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ResponseId = c.Int(nullable: false),
                        DateTimeDeleted = c.DateTime(nullable: false),
                        DeletedById = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_ResponseDeletion");
        }
    }
}
