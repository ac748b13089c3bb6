/*
 * Uses raw SQL to give the Guid keys of ef_TriggeredEmail and ef_TriggeredEmailTrigger a
 * newsequentialid() server default. Down instead rebuilds both keys as plain non-nullable Guid
 * columns.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MissedIdentityOnEmailColumns : DbMigration
    {
        public override void Up()
        {
            // The named default constraints let SQL Server fill each key with a sequential Guid
            // when an insert omits it.
            Sql("ALTER TABLE dbo.ef_TriggeredEmail ADD CONSTRAINT DF_ef_TriggeredEmail_Id DEFAULT (newsequentialid()) FOR Id");
            Sql("ALTER TABLE dbo.ef_TriggeredEmailTrigger ADD CONSTRAINT DF_ef_TriggeredEmailTrigger_TriggeredEmailTriggerId DEFAULT (newsequentialid()) FOR TriggeredEmailTriggerId");
        }

        public override void Down()
        {
            // The three foreign keys that point at ef_TriggeredEmail.Id go first, because its
            // primary key cannot be dropped while they depend on it.
            DropForeignKey("dbo.ef_TriggeredEmailHistory", "TriggeredEmailId", "dbo.ef_TriggeredEmail");
            DropForeignKey("dbo.ef_TriggeredEmailTrigger", "TriggeredEmailId", "dbo.ef_TriggeredEmail");
            DropForeignKey("dbo.ef_TriggeredEmailProviderProperty", "TriggeredEmailId", "dbo.ef_TriggeredEmail");
            DropPrimaryKey("dbo.ef_TriggeredEmailTrigger");
            DropPrimaryKey("dbo.ef_TriggeredEmail");
            // The key columns can be altered only after their primary keys are gone. The keys are
            // then restored, followed by the foreign keys.
            AlterColumn("dbo.ef_TriggeredEmailTrigger", "TriggeredEmailTriggerId", c => c.Guid(nullable: false));
            AlterColumn("dbo.ef_TriggeredEmail", "Id", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_TriggeredEmailTrigger", "TriggeredEmailTriggerId");
            AddPrimaryKey("dbo.ef_TriggeredEmail", "Id");
            AddForeignKey("dbo.ef_TriggeredEmailHistory", "TriggeredEmailId", "dbo.ef_TriggeredEmail", "Id");
            AddForeignKey("dbo.ef_TriggeredEmailTrigger", "TriggeredEmailId", "dbo.ef_TriggeredEmail", "Id");
            AddForeignKey("dbo.ef_TriggeredEmailProviderProperty", "TriggeredEmailId", "dbo.ef_TriggeredEmail", "Id");
        }
    }
}
