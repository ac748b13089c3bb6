/*
 * Adds a required OrgId column to ef_MentorAccountSettings, indexes it and links it to
 * ef_Organisation.Id as a foreign key. Down removes these in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddOrgNavigationKey : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_MentorAccountSettings", "OrgId", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_MentorAccountSettings", "OrgId");
            // The foreign key comes last because the column must exist first. Down drops the key
            // first because a column cannot be dropped while a constraint still references it.
            AddForeignKey("dbo.ef_MentorAccountSettings", "OrgId", "dbo.ef_Organisation", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_MentorAccountSettings", "OrgId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_MentorAccountSettings", new[] { "OrgId" });
            DropColumn("dbo.ef_MentorAccountSettings", "OrgId");
        }
    }
}
