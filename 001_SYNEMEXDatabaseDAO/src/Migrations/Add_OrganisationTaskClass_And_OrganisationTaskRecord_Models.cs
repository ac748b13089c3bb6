/*
 * Schema migration that adds two tables of the same shape, each tying an organisation to another
 * record by Guid, and removes them on rollback. Up creates both tables with a primary key, a
 * foreign key and an index; Down undoes those steps in reverse.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_OrganisationTaskClass_And_OrganisationTaskRecord_Models : DbMigration
    {
        public override void Up()
        {
            // Only OrganisationId gets a foreign key and index; TaskClassId and OriginatorId are
            // required Guid columns with no constraint here, while ModificationDate and
            // ModificationUserId are nullable.
            CreateTable(
                "dbo.ef_OrganisationTaskClass",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        TaskClassId = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        OriginatorId = c.Guid(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        ModificationDate = c.DateTime(),
                        ModificationUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
            // Same columns as the table above, except that TaskRecordId replaces TaskClassId, with
            // the same single foreign key to dbo.ef_Organisation.
            CreateTable(
                "dbo.ef_OrganisationTaskRecord",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        TaskRecordId = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        OriginatorId = c.Guid(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        ModificationDate = c.DateTime(),
                        ModificationUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
        }
        
        public override void Down()
        {
            // Foreign keys, then indexes, are removed before DropTable, reversing the order in
            // which Up created them.
            DropForeignKey("dbo.ef_OrganisationTaskRecord", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_OrganisationTaskClass", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_OrganisationTaskRecord", new[] { "OrganisationId" });
            DropIndex("dbo.ef_OrganisationTaskClass", new[] { "OrganisationId" });
            DropTable("dbo.ef_OrganisationTaskRecord");
            DropTable("dbo.ef_OrganisationTaskClass");
        }
    }
}
