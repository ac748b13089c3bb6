/*
 * Entity Framework 6 migration that adds two standalone tables with no foreign keys. One holds a
 * message number with an email frequency value. The other logs email addresses per
 * joining-instruction Guid, with the creating user and the creation date. Up applies this schema
 * and Down undoes it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class JINtar : DbMigration
    {
        public override void Up()
        {
            // Guid keys marked identity are filled in by the database on insert, so inserts need
            // not supply Id.
            CreateTable(
                "dbo.ef_EmailFrequency",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        MessageId = c.Int(nullable: false),
                        EmailFrequency = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.ef_JoiningInstructionEmails",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        JoiningInstructionId = c.Guid(nullable: false),
                        EmailAddress = c.String(),
                        DateCreated = c.DateTime(nullable: false),
                        CreatedByUserId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_JoiningInstructionEmails");
            DropTable("dbo.ef_EmailFrequency");
        }
    }
}
