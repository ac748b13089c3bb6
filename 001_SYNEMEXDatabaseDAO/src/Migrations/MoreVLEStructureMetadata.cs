/*
 * Adds accreditation and "this is to certify" flag-and-text columns to dbo.ef_Structure, running
 * after VLEStructureMetadata because its Id timestamp is later; Down drops the same four columns.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MoreVLEStructureMetadata : DbMigration
    {
        public override void Up()
        {
            // Flags are NOT NULL, so existing rows need a value; text columns are nullable with no
            // length limit.
            this.AddColumn("dbo.ef_Structure", "AccreditationCheck", c => c.Boolean(nullable: false));
            this.AddColumn("dbo.ef_Structure", "AccreditationText", c => c.String());
            this.AddColumn("dbo.ef_Structure", "ThisIsToCertifyCheck", c => c.Boolean(nullable: false));
            this.AddColumn("dbo.ef_Structure", "ThisIsToCertifyText", c => c.String());
        }
        
        public override void Down()
        {
            this.DropColumn("dbo.ef_Structure", "ThisIsToCertifyText");
            this.DropColumn("dbo.ef_Structure", "ThisIsToCertifyCheck");
            this.DropColumn("dbo.ef_Structure", "AccreditationText");
            this.DropColumn("dbo.ef_Structure", "AccreditationCheck");
        }
    }
}
