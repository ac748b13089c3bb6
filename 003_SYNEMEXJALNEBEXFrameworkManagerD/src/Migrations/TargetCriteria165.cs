namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class TargetCriteria165 : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.TargetCriterias",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        TargetId = c.Guid(nullable: false),
                        CriteriaId = c.Guid(),
                        Order = c.Int(nullable: false),
                        LastUpdated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        public override void Down()
        {
            DropTable("dbo.TargetCriterias");
        }
    }
}
