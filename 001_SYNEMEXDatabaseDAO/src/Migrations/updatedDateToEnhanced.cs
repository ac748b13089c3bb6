/*
 * Makes dbo.ef_ResponseSearch.FromDate nullable; Down makes it required again, which fails if any
 * row then holds a null FromDate.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations {
    public partial class updatedDateToEnhanced : DbMigration {
        public override void Up() {
            AlterColumn("dbo.ef_ResponseSearch", "FromDate", c => c.DateTime());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ef_ResponseSearch", "FromDate", c => c.DateTime(nullable: false));
        }
    }
}
