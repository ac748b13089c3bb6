/*
 * Entity Framework migration that creates ef_GradedResponse, a table that stores response text
 * against an integer ResponseRoleId with activation and deactivation dates; Down drops the table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class gradedResponseStorage : DbMigration
    {
        public override void Up()
        {
            // Both dates are required, while Response is a nullable string with no length limit;
            // the database generates the Guid key.
            CreateTable(
                "dbo.ef_GradedResponse",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ResponseRoleId = c.Int(nullable: false),
                        Response = c.String(),
                        ActivationDate = c.DateTime(nullable: false),
                        DeactivationDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_GradedResponse");
        }
    }
}
