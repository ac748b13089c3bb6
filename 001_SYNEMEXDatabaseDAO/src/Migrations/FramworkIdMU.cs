namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class FramworkIdMU : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_mu_Level", "FrameworkId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_Level", "FrameworkId");
        }
    }
}
