/*
 * Creates the localization settings table in Up, holding a user name, locale and format strings
 * plus audit columns, and drops it in Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class localizationMyprogress : DbMigration
    {
        public override void Up()
        {
            // Every column except Id is nullable; Id is a Guid primary key marked identity, so the
            // database generates it. A later migration adds SystemDefault to this table.
            CreateTable(
                "dbo.ef_LocalizationSettings",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        UserName = c.String(),
                        Locale = c.String(),
                        RoundToDigits = c.String(),
                        pcFormat = c.String(),
                        irFormat = c.String(),
                        createdAt = c.DateTime(),
                        CreatedBy = c.Guid(),
                        UpdatedAt = c.DateTime(),
                        UpdatedBy = c.Guid(),
                        DeletedAt = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Drops the whole table along with all stored settings.
            DropTable("dbo.ef_LocalizationSettings");
        }
    }
}
