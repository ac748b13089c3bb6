/*
 * Entity Framework migration that adds the ef_Event table on Up and drops it on Down; the Designer
 * half supplies its Id and target model.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AssuranceEvents : DbMigration
    {
        /// <summary>
        /// Up and Down must stay mirror images so the migration can be applied and rolled back.
        /// </summary>
        public override void Up()
        {
            CreateTable(
                "dbo.ef_Event",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 150),
                        Time = c.DateTimeOffset(nullable: false, precision: 7),
                        Result = c.DateTimeOffset(nullable: false, precision: 7),
                        XOFF = c.Int(nullable: false),
                        EventSeriesId = c.Guid(),
                        FormId = c.Guid(),
                        UserId = c.Guid(nullable: false),
                        Discriminator = c.String(),
                        EventSeries_Id = c.String(),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        public override void Down()
        {
            // Drops every stored event row along with the table.
            DropTable("dbo.ef_Event");
        }
    }
}
