/*
 * Creates the ef_ProgressTarget table, which holds a named integer target for each organization
 * unit along with optional added and removed audit fields.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ptmodel : DbMigration
    {
        public override void Up()
        {
            // OrganizationUnitId is required, but no foreign key or index is declared for it.
            // TargetName is nullable and has no length limit.
            CreateTable(
                "dbo.ef_ProgressTarget",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        TargetName = c.String(),
                        OrganizationUnitId = c.Guid(nullable: false),
                        TargetValue = c.Int(nullable: false),
                        AddedOn = c.DateTime(),
                        AddedBy = c.Guid(),
                        RemovedOn = c.DateTime(),
                        RemovedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_ProgressTarget");
        }
    }
}
