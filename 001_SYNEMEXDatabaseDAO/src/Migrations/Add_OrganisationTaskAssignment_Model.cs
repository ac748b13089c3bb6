/*
 * Adds and removes the ef_OrganisationTaskAssignment table, which links an organisation to a task
 * assignment and carries creation and modification audit columns. Up builds the table, and Down
 * takes it apart in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_OrganisationTaskAssignment_Model : DbMigration
    {
        public override void Up()
        {
            // Id is a database-generated GUID, but the primary key spans Id, OrganisationId and
            // TaskAssignmentId. Only OrganisationId gets a foreign key and an index.
            CreateTable(
                "dbo.ef_OrganisationTaskAssignment",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        TaskAssignmentId = c.Guid(nullable: false),
                        CreatedById = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                        ModifiedOn = c.DateTime(),
                        ModifiedById = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.OrganisationId, t.TaskAssignmentId })
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
        }
        
        public override void Down()
        {
            // The foreign key is removed before the index and the table, so no constraint still
            // refers to them when they are dropped.
            DropForeignKey("dbo.ef_OrganisationTaskAssignment", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_OrganisationTaskAssignment", new[] { "OrganisationId" });
            DropTable("dbo.ef_OrganisationTaskAssignment");
        }
    }
}
