/*
 * Entity Framework 6 migration that adds discount storage: a discounts table, a table recording
 * each use of a discount against a subscription application, and a DiscountId column on
 * subscription applications.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DiscountObject : DbMigration
    {
        public override void Up()
        {
            // Only Percentage is a required integer here. Title, usage limit, UseableBefore and
            // the ending fields are nullable, so a discount may have none of them.
            CreateTable(
                "dbo.ef_Discounts",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        CreatedBy = c.Guid(nullable: false),
                        Title = c.String(),
                        Percentage = c.Int(nullable: false),
                        CreateTime = c.DateTime(),
                        MaximumUsage = c.Int(),
                        UseableBefore = c.DateTime(),
                        StartID = c.Guid(),
                        EndTime = c.DateTime(),
                        EndedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            // DiscountId and SubscriptionApplicationId are required, but no foreign keys are
            // declared, so the links hold by value only.
            CreateTable(
                "dbo.ef_DiscountUsage",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        DiscountId = c.Guid(nullable: false),
                        UseTime = c.DateTime(nullable: false),
                        SubscriptionApplicationId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Nullable, so existing subscription application rows stay valid without a discount.
            AddColumn("dbo.ef_mu_SubscriptionApplication", "DiscountId", c => c.Guid());
        }
        
        public override void Down()
        {
            // Drops the column first, then the tables, in reverse of their creation order.
            DropColumn("dbo.ef_mu_SubscriptionApplication", "DiscountId");
            DropTable("dbo.ef_DiscountUsage");
            DropTable("dbo.ef_Discounts");
        }
    }
}
