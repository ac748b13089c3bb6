/*
 * Rebuilds the primary key of dbo.ef_Agreement so its Guid Id becomes database-generated with a
 * sequential-Guid default; Down restores a plain Guid key.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class agreementid : DbMigration
    {
        public override void Up()
        {
            // The foreign key from ef_AcceptedAgreement depends on this primary key, so it is
            // dropped first and re-added only after the key is rebuilt.
            DropForeignKey("dbo.ef_AcceptedAgreement", "AgreementId", "dbo.ef_Agreement");
            DropPrimaryKey("dbo.ef_Agreement");
            AlterColumn("dbo.ef_Agreement", "Id", c => c.Guid(nullable: false, identity: true));
            AddPrimaryKey("dbo.ef_Agreement", "Id");
            AddForeignKey("dbo.ef_AcceptedAgreement", "AgreementId", "dbo.ef_Agreement", "Id");

            // This named default makes SQL Server supply a sequential Guid when an insert omits
            // Id.
            Sql("ALTER TABLE dbo.ef_Agreement ADD CONSTRAINT DF_ef_Agreement_Id DEFAULT (newsequentialid()) FOR Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_AcceptedAgreement", "AgreementId", "dbo.ef_Agreement");
            DropPrimaryKey("dbo.ef_Agreement");
            AlterColumn("dbo.ef_Agreement", "Id", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_Agreement", "Id");
            AddForeignKey("dbo.ef_AcceptedAgreement", "AgreementId", "dbo.ef_Agreement", "Id");
        }
    }
}
