/*
 * Adds a nullable FileName string column to ef_mu_Evidence on Up; Down drops it along with any
 * values it holds.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EvidecenFileName : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_mu_Evidence", "FileName", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_Evidence", "FileName");
        }
    }
}
