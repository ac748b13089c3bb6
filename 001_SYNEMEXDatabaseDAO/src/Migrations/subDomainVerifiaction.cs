/*
 * Adds a nullable string SubDomain column to the ef_EmailVerification table on upgrade and removes
 * it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class subDomainVerifiaction : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_EmailVerification", "SubDomain", c => c.String());
        }
        
        public override void Down()
        {
            // Dropping the column discards any subdomain values stored since the upgrade.
            DropColumn("dbo.ef_EmailVerification", "SubDomain");
        }
    }
}
