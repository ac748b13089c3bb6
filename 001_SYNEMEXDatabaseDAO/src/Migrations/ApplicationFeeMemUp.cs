/*
 * Schema migration for one table, dbo.ef_mu_ApplicationFee, holding a Guid key and one required
 * double amount; Up creates it and Down drops it along with its rows.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ApplicationFeeMemUp : DbMigration
    {
        public override void Up()
        {
            // identity: true has the database generate the Guid key on insert.
            CreateTable(
                "dbo.ef_mu_ApplicationFee",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ApplicationFeeAmount = c.Double(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_mu_ApplicationFee");
        }
    }
}
