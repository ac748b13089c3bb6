/*
 * Adds a string SubDomain column to dbo.ef_Organisation on upgrade; Down drops it, discarding any
 * values stored in it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_SubDomain_To_Organisation : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Organisation", "SubDomain", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Organisation", "SubDomain");
        }
    }
}
