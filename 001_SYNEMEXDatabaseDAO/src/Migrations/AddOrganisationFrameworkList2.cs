/*
 * Migration that makes Id, OrganisationId and FrameworkId together the primary key of
 * dbo.ef_OrganisationFramework. It also gives Id a sequential Guid default generated by the
 * database.
 */
using System;
using System.Data.Entity.Migrations;
namespace SYNEMEX.Database.DAO.Migrations
{
    
    public partial class AddOrganisationFrameworkList2 : DbMigration
    {
        public override void Up()
        {
            // The existing key is dropped first so that Id can be altered and the new three-column
            // key added.
            DropPrimaryKey("dbo.ef_OrganisationFramework");
            AlterColumn("dbo.ef_OrganisationFramework", "Id", c => c.Guid(nullable: false, identity: true));
            AddPrimaryKey("dbo.ef_OrganisationFramework", new[] { "Id", "OrganisationId", "FrameworkId" });
            Sql("ALTER TABLE dbo.ef_OrganisationFramework ADD CONSTRAINT DF_ef_OrganisationFramework_Id DEFAULT (newsequentialid()) FOR Id");
        }
        
        public override void Down()
        {
            DropPrimaryKey("dbo.ef_OrganisationFramework");
            AlterColumn("dbo.ef_OrganisationFramework", "Id", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_OrganisationFramework", "Id");
        }
    }
}
