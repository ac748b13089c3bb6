namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class required : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_mu_Level", "Name", c => c.String(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ef_mu_Level", "Name", c => c.String());
        }
    }
}
