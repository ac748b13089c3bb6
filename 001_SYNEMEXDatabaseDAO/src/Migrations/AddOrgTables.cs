/*
 * Defines the schema migration that adds organisation, agreement and accepted-agreement tables,
 * paired with the generated metadata class holding its migration Id and target model. Up builds
 * the three tables with their keys, foreign keys and indexes, and Down removes the same objects in
 * reverse dependency order. Cascading deletes run from an organisation to its agreements and on to
 * their acceptance records.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddOrgTables : DbMigration
    {
        /// <summary>
        /// Applies the migration; Entity Framework runs it when the database is behind this
        /// migration's Id.
        /// </summary>
        public override void Up()
        {
            // Each row records one user's acceptance of one agreement, so the composite key
            // (AgreementId, UserId) lets a user accept a given agreement at most once. Cascade
            // delete removes these rows when their agreement is deleted.
            CreateTable(
                "dbo.ef_AcceptedAgreement",
                c => new
                    {
                        AgreementId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        DateAccepted = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => new { t.AgreementId, t.UserId })
                .ForeignKey("dbo.ef_Agreement", t => t.AgreementId, cascadeDelete: true)
                .Index(t => t.AgreementId);
            
            // OrganisationId is nullable, so an agreement may belong to no organisation. When it
            // is set, deleting that organisation cascades to the agreement and then on to its
            // acceptance rows.
            CreateTable(
                "dbo.ef_Agreement",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        OrganisationId = c.Guid(),
                        Title = c.String(),
                        Version = c.String(),
                        Content = c.String(),
                        Summary = c.String(),
                        Description = c.String(),
                        IsActive = c.Boolean(nullable: false),
                        ActivationDate = c.DateTime(),
                        Notes = c.String(),
                        Reference = c.String(),
                        OwnerId = c.Guid(nullable: false),
                        ModifiedBy = c.Guid(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false),
                        CreatedDate = c.DateTime(),
                        CreatedBy = c.Guid(),
                        DeletedDate = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId, cascadeDelete: true)
                .Index(t => t.OrganisationId);
            
            // ParentId and RootId both reference this same table without cascade delete, so
            // deleting an organisation that another row names as parent or root is rejected by the
            // database. A new row gets IsMasterOrganisation = true unless a value is supplied.
            CreateTable(
                "dbo.ef_Organisation",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Title = c.String(),
                        Description = c.String(),
                        Notes = c.String(),
                        Abbreviation = c.String(),
                        IsMasterOrganisation = c.Boolean(nullable: false, defaultValue: true),
                        ParentId = c.Guid(),
                        RootId = c.Guid(),
                        ModifiedBy = c.Guid(nullable: false),
                        ModifiedDate = c.DateTime(nullable: false),
                        CreatedDate = c.DateTime(),
                        CreatedBy = c.Guid(),
                        DeletedDate = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.ParentId)
                .ForeignKey("dbo.ef_Organisation", t => t.RootId)
                .Index(t => t.ParentId)
                .Index(t => t.RootId);
            
        }
        
        /// <summary>
        /// Reverts Up; foreign keys and indexes are dropped before their tables.
        /// </summary>
        public override void Down()
        {
            // The self-references go first, while ef_Organisation is still needed by the other
            // constraints.
            DropForeignKey("dbo.ef_Organisation", "RootId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_Organisation", "ParentId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_Agreement", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_AcceptedAgreement", "AgreementId", "dbo.ef_Agreement");
            DropIndex("dbo.ef_Organisation", new[] { "RootId" });
            DropIndex("dbo.ef_Organisation", new[] { "ParentId" });
            DropIndex("dbo.ef_Agreement", new[] { "OrganisationId" });
            DropIndex("dbo.ef_AcceptedAgreement", new[] { "AgreementId" });
            // All constraints are gone by now, so the order in which the tables are dropped no
            // longer matters.
            DropTable("dbo.ef_Organisation");
            DropTable("dbo.ef_Agreement");
            DropTable("dbo.ef_AcceptedAgreement");
        }
    }
}
