/*
 * Adds a required OngoingCost amount to event financials; Down drops it.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addedongoingcosttofinancial : DbMigration
    {
        public override void Up()
        {
            // At scale 2, a value such as 10.005 cannot be stored exactly.
            AddColumn("dbo.EventFinancials", "OngoingCost", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EventFinancials", "OngoingCost");
        }
    }
}
