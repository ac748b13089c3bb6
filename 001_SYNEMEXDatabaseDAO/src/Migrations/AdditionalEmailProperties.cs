/*
 * Adds HTML body text, sender display names and extra trigger parameter columns to three email
 * tables. Up adds nine columns and Down drops the same nine in reverse order, so a rollback
 * restores the schema this migration started from. The migration Id and target model snapshot come
 * from the other partial of the same class.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AdditionalEmailProperties : DbMigration
    {
        /// <summary>
        /// String and DateTime columns are nullable by default, so rows already in these tables
        /// hold null in them after the change.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.ef_TriggeredEmail", "EmailTextHtml", c => c.String());
            AddColumn("dbo.ef_TriggeredEmail", "FromName", c => c.String());
            AddColumn("dbo.ef_EmailOverride", "EmailTextHtml", c => c.String());
            AddColumn("dbo.ef_EmailOverride", "OverrideFromName", c => c.String());
            AddColumn("dbo.ef_TriggeredEmailTrigger", "String2", c => c.String());
            // Int2, Guid1 and Guid2 are declared non-nullable, so every existing row must receive
            // a value when the column is added.
            AddColumn("dbo.ef_TriggeredEmailTrigger", "Int2", c => c.Int(nullable: false));
            AddColumn("dbo.ef_TriggeredEmailTrigger", "DateTime2", c => c.DateTime());
            AddColumn("dbo.ef_TriggeredEmailTrigger", "Guid1", c => c.Guid(nullable: false));
            AddColumn("dbo.ef_TriggeredEmailTrigger", "Guid2", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_TriggeredEmailTrigger", "Guid2");
            DropColumn("dbo.ef_TriggeredEmailTrigger", "Guid1");
            DropColumn("dbo.ef_TriggeredEmailTrigger", "DateTime2");
            DropColumn("dbo.ef_TriggeredEmailTrigger", "Int2");
            DropColumn("dbo.ef_TriggeredEmailTrigger", "String2");
            DropColumn("dbo.ef_EmailOverride", "OverrideFromName");
            DropColumn("dbo.ef_EmailOverride", "EmailTextHtml");
            DropColumn("dbo.ef_TriggeredEmail", "FromName");
            DropColumn("dbo.ef_TriggeredEmail", "EmailTextHtml");
        }
    }
}
