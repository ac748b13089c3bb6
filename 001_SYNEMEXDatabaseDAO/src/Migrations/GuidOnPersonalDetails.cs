/*
 * Up adds a non-nullable Guid Organisation column to dbo.ef_mu_PersonalDetails; Down drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class GuidOnPersonalDetails : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_mu_PersonalDetails", "Organisation", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            // Any organisation values stored in the column are lost.
            DropColumn("dbo.ef_mu_PersonalDetails", "Organisation");
        }
    }
}
