/*
 * Migration that creates a table of name/value pairs, each up to 256 characters, attached to an
 * object by Uid and stamped with last-modified values and identifiers; Down simply drops the
 * table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Objectmetadata : DbMigration
    {
        public override void Up()
        {
            // Id is a database-generated GUID key, while Uid has no index or unique constraint, so
            // many rows can share one Uid.
            CreateTable(
                "dbo.ef_ObjectMetaData",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Uid = c.Guid(nullable: false),
                        Name = c.String(nullable: false, maxLength: 256),
                        Value = c.String(nullable: false, maxLength: 256),
                        LastModifiedDateTime = c.DateTime(),
                        LastModifiedUid = c.Guid(nullable: false),
                        LastModifiedLocalDateTime = c.DateTime(),
                        LastModifiedLocalUid = c.Guid(nullable: false),
                        LastModifiedOrgCode = c.DateTime(),
                        LastModifiedOrgUid = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_ObjectMetaData");
        }
    }
}
