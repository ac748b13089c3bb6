/*
 * Migration that adds a non-nullable int column, ResourceItemdId, to ef_ResponseDeletion; Down
 * removes it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class resourceItemId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_ResponseDeletion", "ResourceItemdId", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_ResponseDeletion", "ResourceItemdId");
        }
    }
}
