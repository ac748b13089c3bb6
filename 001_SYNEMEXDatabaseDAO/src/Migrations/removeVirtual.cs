/*
 * Up removes the foreign key from ef_mu_Evidence.Id to ef_Resource and then its index; Down
 * restores them in reverse order, index first and then the key.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class removeVirtual : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.ef_mu_Evidence", "Id", "dbo.ef_Resource");
            DropIndex("dbo.ef_mu_Evidence", new[] { "Id" });
        }
        
        public override void Down()
        {
            CreateIndex("dbo.ef_mu_Evidence", "Id");
            AddForeignKey("dbo.ef_mu_Evidence", "Id", "dbo.ef_Resource", "Id");
        }
    }
}
