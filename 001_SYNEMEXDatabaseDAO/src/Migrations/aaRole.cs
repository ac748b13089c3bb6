/*
 * Defines a schema migration that adds the ef_AllocatedAssessmentRole table when applied and drops
 * it again when rolled back, so Up and Down are exact opposites.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class aaRole : DbMigration
    {
        public override void Up()
        {
            // Id is a database-generated Guid key, and Name is a nullable string column.
            CreateTable(
                "dbo.ef_AllocatedAssessmentRole",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AssessmentRoleId = c.Int(nullable: false),
                        Name = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_AllocatedAssessmentRole");
        }
    }
}
