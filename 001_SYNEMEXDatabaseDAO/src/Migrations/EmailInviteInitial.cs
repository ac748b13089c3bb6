/*
 * Entity Framework migration that creates the ef_EmailInvite table on Up and drops it on Down, so
 * each step undoes the other.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EmailInviteInitial : DbMigration
    {
        public override void Up()
        {
            // Id is a Guid marked identity, so the database supplies it; LevelId and UserType are
            // required ints, while the created and modified audit columns may be null.
            CreateTable(
                "dbo.ef_EmailInvite",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        LevelId = c.Int(nullable: false),
                        UserType = c.Int(nullable: false),
                        CreatedDate = c.DateTime(),
                        CreatedByUserId = c.Guid(),
                        ModifiedDate = c.DateTime(),
                        ModifiedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_EmailInvite");
        }
    }
}
