/*
 * Migration that creates the resource table and lets each structure point to an optional thumbnail
 * resource through a nullable, indexed foreign key; Down removes that link before the table it
 * references.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CreateResource : DbMigration
    {
        public override void Up()
        {
            // Only Name, Type and Size are required; the organisation and audit columns stay
            // nullable, and Id is generated by the database.
            CreateTable(
                "dbo.ef_Resource",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(nullable: false),
                        Type = c.String(nullable: false),
                        Size = c.Int(nullable: false),
                        OrganisationId = c.Guid(),
                        DateCreated = c.DateTime(),
                        RecordCreator = c.Guid(),
                        DateModified = c.DateTime(),
                        RecordModifier = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            // Nullable, so existing structure rows survive the migration without a thumbnail.
            AddColumn("dbo.ef_Structure", "ThumbnailResourceId", c => c.Guid());
            CreateIndex("dbo.ef_Structure", "ThumbnailResourceId");
            AddForeignKey("dbo.ef_Structure", "ThumbnailResourceId", "dbo.ef_Resource", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_Structure", "ThumbnailResourceId", "dbo.ef_Resource");
            DropIndex("dbo.ef_Structure", new[] { "ThumbnailResourceId" });
            DropColumn("dbo.ef_Structure", "ThumbnailResourceId");
            // Last, because the table cannot be dropped while the foreign key above still
            // references it.
            DropTable("dbo.ef_Resource");
        }
    }
}
