/*
 * Adds an optional BillingUserId column to dbo.ef_Organisation, indexes it and links it to
 * dbo.aspnet_Users.UserId. Down undoes these steps in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddBillingUserToOrganisation : DbMigration
    {
        public override void Up()
        {
            // c.Guid() without a nullable argument gives a nullable column, so existing
            // organisation rows need no billing user.
            AddColumn("dbo.ef_Organisation", "BillingUserId", c => c.Guid());
            CreateIndex("dbo.ef_Organisation", "BillingUserId");
            AddForeignKey("dbo.ef_Organisation", "BillingUserId", "dbo.aspnet_Users", "UserId");
        }
        
        public override void Down()
        {
            // The foreign key is dropped first because the column cannot be dropped while the
            // constraint depends on it.
            DropForeignKey("dbo.ef_Organisation", "BillingUserId", "dbo.aspnet_Users");
            DropIndex("dbo.ef_Organisation", new[] { "BillingUserId" });
            DropColumn("dbo.ef_Organisation", "BillingUserId");
        }
    }
}
