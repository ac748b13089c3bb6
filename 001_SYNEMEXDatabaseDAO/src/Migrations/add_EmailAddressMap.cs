/*
 * Reshapes the ef_EmailAddress table through an Entity Framework migration. Up adds six nullable
 * audit columns (creation, modification and deletion times, each paired with a user Guid), makes
 * Id database-generated and makes Email required at up to 100 characters. Down undoes each of
 * these changes. Both methods drop the primary key first and restore it last, so Id is altered
 * while no key constraint depends on it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_EmailAddressMap : DbMigration
    {
        public override void Up()
        {
            DropPrimaryKey("dbo.ef_EmailAddress");
            AddColumn("dbo.ef_EmailAddress", "CreatedOn", c => c.DateTime());
            AddColumn("dbo.ef_EmailAddress", "CreatedBy", c => c.Guid());
            AddColumn("dbo.ef_EmailAddress", "LastModified", c => c.DateTime());
            AddColumn("dbo.ef_EmailAddress", "LastModifiedBy", c => c.Guid());
            AddColumn("dbo.ef_EmailAddress", "DeletedOn", c => c.DateTime());
            AddColumn("dbo.ef_EmailAddress", "DeletedBy", c => c.Guid());
            // identity: true on a Guid column makes the database supply Id values for inserted
            // rows.
            AlterColumn("dbo.ef_EmailAddress", "Id", c => c.Guid(nullable: false, identity: true));
            // This step fails if an existing row has a null Email or one longer than 100
            // characters.
            AlterColumn("dbo.ef_EmailAddress", "Email", c => c.String(nullable: false, maxLength: 100));
            AddPrimaryKey("dbo.ef_EmailAddress", "Id");
        }
        
        public override void Down()
        {
            DropPrimaryKey("dbo.ef_EmailAddress");
            // Email goes back to an unbounded, nullable string.
            AlterColumn("dbo.ef_EmailAddress", "Email", c => c.String());
            AlterColumn("dbo.ef_EmailAddress", "Id", c => c.Guid(nullable: false));
            // Dropping these columns discards any audit data that was stored in them.
            DropColumn("dbo.ef_EmailAddress", "DeletedBy");
            DropColumn("dbo.ef_EmailAddress", "DeletedOn");
            DropColumn("dbo.ef_EmailAddress", "LastModifiedBy");
            DropColumn("dbo.ef_EmailAddress", "LastModified");
            DropColumn("dbo.ef_EmailAddress", "CreatedBy");
            DropColumn("dbo.ef_EmailAddress", "CreatedOn");
            AddPrimaryKey("dbo.ef_EmailAddress", "Id");
        }
    }
}
