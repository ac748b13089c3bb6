namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class muLevelDeleted : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_mu_Level", "CreatedOn", c => c.DateTime());
            AddColumn("dbo.ef_mu_Level", "CreatedBy", c => c.Guid());
            AddColumn("dbo.ef_mu_Level", "DeletedOn", c => c.DateTime());
            AddColumn("dbo.ef_mu_Level", "DeletedBy", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_Level", "DeletedBy");
            DropColumn("dbo.ef_mu_Level", "DeletedOn");
            DropColumn("dbo.ef_mu_Level", "CreatedBy");
            DropColumn("dbo.ef_mu_Level", "CreatedOn");
        }
    }
}
