namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class mu_persEmplyUpdate : DbMigration
    {
        /// <summary>
        /// Adds a nullable text column, so existing employment rows stay valid with no value.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.ef_mu_EmploymentDetails", "FullTimeEducation", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_EmploymentDetails", "FullTimeEducation");
        }
    }
}
