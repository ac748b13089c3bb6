/*
 * Creates dbo.ef_DisplayNames, whose Guid key is also a foreign key to dbo.aspnet_Users, and drops
 * ResponseEmailTypes from dbo.ef_MentorResponses; Down reverses both.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations {
    public partial class DisplayNames_Creat_Table : DbMigration {
        public override void Up() {
            CreateTable(
                "dbo.ef_DisplayNames",
                c => new
                {
                    Id = c.Guid(nullable: false),
                    DisplayName = c.String(maxLength: 250),
                })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.aspnet_Users", t => t.Id)
                .Index(t => t.Id);

            // Down re-adds this column, but the values dropped here are not restored.
            DropColumn("dbo.ef_MentorResponses", "ResponseEmailTypes");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ef_MentorResponses", "ResponseEmailTypes", c => c.Int(nullable: false));
            // Down removes the table's constraint first, then its index, then the table.
            DropForeignKey("dbo.ef_DisplayNames", "Id", "dbo.aspnet_Users");
            DropIndex("dbo.ef_DisplayNames", new[] { "Id" });
            DropTable("dbo.ef_DisplayNames");
        }
    }
}
