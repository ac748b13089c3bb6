/*
 * An Entity Framework migration that adds and removes the ef_ConnectionRole table. Up creates the
 * table with a five-column composite primary key and a three-column foreign key to
 * ef_ConnectionOrganisation, and indexes those foreign key columns; Down undoes these steps in
 * reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_ConnectionRole_Model : DbMigration
    {
        public override void Up()
        {
            // Id is generated by the database. With cascadeDelete false, deleting a
            // ConnectionOrganisation row that still has roles fails instead of removing those
            // roles.
            CreateTable(
                "dbo.ef_ConnectionRole",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        RoleId = c.Guid(nullable: false),
                        ConnectionId = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        ConnectionOrganisationId = c.Guid(nullable: false),
                        Name = c.String(),
                        CreatedBy = c.Guid(nullable: false),
                        Created = c.DateTime(nullable: false),
                        LastModified = c.DateTime(),
                        LastModifiedBy = c.Guid(),
                        Deleted = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.RoleId, t.ConnectionId, t.OrganisationId, t.ConnectionOrganisationId })
                .ForeignKey("dbo.ef_ConnectionOrganisation", t => new { t.ConnectionOrganisationId, t.OrganisationId, t.ConnectionId }, cascadeDelete: false)
                .Index(t => new { t.ConnectionOrganisationId, t.OrganisationId, t.ConnectionId });
            
        }
        
        public override void Down()
        {
            // Removes the constraint first, then its index, then the table, the reverse of the
            // order Up built them in.
            DropForeignKey("dbo.ef_ConnectionRole", new[] { "ConnectionOrganisationId", "OrganisationId", "ConnectionId" }, "dbo.ef_ConnectionOrganisation");
            DropIndex("dbo.ef_ConnectionRole", new[] { "ConnectionOrganisationId", "OrganisationId", "ConnectionId" });
            DropTable("dbo.ef_ConnectionRole");
        }
    }
}
