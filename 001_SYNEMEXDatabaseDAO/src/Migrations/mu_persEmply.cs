/*
 * An Entity Framework 6 code-first migration that creates two tables when applied and drops them
 * when rolled back. Each table is keyed by a database-generated Guid Id and also has a separate
 * nullable Guid column plus numbered fields. The migrations runner calls Up or Down; the designer
 * half of this partial class supplies the migration Id and target model.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class mu_persEmply : DbMigration
    {
        /// <summary>
        /// Creates both tables. Neither references the other, so they can be created in either
        /// order.
        /// </summary>
        public override void Up()
        {
            // Fields marked nullable: false become NOT NULL columns. Strings without maxLength are
            // unbounded, while Field10 is capped at 100 characters.
            CreateTable(
                "dbo.ef_mu_EmploymentDetails",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Guid = c.Guid(),
                        Field1 = c.String(),
                        Field2 = c.String(nullable: false),
                        Field3 = c.String(),
                        Field4 = c.String(nullable: false),
                        Field5 = c.String(),
                        Field6 = c.String(nullable: false),
                        Field7 = c.String(),
                        Field8 = c.String(nullable: false),
                        Field9 = c.String(nullable: false),
                        Field10 = c.String(maxLength: 100),
                        Field11 = c.String(),
                        Field12 = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Field6 is a required DateTime column, Field3 and Field4 are limited to 30
            // characters, and Field7 is limited to 100.
            CreateTable(
                "dbo.ef_mu_PersonalDetails",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Guid = c.Guid(),
                        Field1 = c.String(nullable: false),
                        Field2 = c.String(),
                        Field3 = c.String(nullable: false, maxLength: 30),
                        Field4 = c.String(nullable: false, maxLength: 30),
                        Field5 = c.String(),
                        Field6 = c.DateTime(nullable: false),
                        Field7 = c.String(nullable: false, maxLength: 100),
                        Field8 = c.String(),
                        Field9 = c.String(nullable: false),
                        Field10 = c.String(nullable: false),
                        Field11 = c.String(),
                        Field12 = c.String(nullable: false),
                        Field13 = c.String(),
                        Field14 = c.String(nullable: false),
                        Field15 = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        /// <summary>
        /// Reverses Up by dropping both tables, which discards all rows stored in them.
        /// </summary>
        public override void Down()
        {
            // Tables are dropped in the reverse of their creation order. With no foreign keys
            // between them, either order succeeds.
            DropTable("dbo.ef_mu_PersonalDetails");
            DropTable("dbo.ef_mu_EmploymentDetails");
        }
    }
}
