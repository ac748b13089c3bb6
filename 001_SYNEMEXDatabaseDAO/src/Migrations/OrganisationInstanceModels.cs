/*
 * Entity Framework migration that adds tables linking organisations to instances and instances to
 * features, plus the instance and feature tables themselves. Up creates the four tables with their
 * keys, foreign keys and indexes, and Down removes them. The foreign key to dbo.ef_Organisation
 * needs that table to exist before Up runs.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class OrganisationInstanceModels : DbMigration
    {
        public override void Up()
        {
            // The key includes the generated Id, so the same organisation and instance pair can be
            // stored more than once under different Ids. The key starts with Id, so the separate
            // indexes serve lookups by OrganisationId or InstanceId. The audit columns are
            // nullable and get no default here.
            CreateTable(
                "dbo.ef_OrganisationInstance",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        InstanceId = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(),
                        CreatedById = c.Guid(),
                        UpdatedOn = c.DateTime(),
                        UpdatedById = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.OrganisationId, t.InstanceId })
                .ForeignKey("dbo.ef_Instance", t => t.InstanceId)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId)
                .Index(t => t.InstanceId);
            
            // Url, ClusterPath and Repository are nullable strings with no length limit.
            CreateTable(
                "dbo.ef_Instance",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Url = c.String(),
                        ClusterPath = c.String(),
                        Repository = c.String(),
                        CreatedOn = c.DateTime(),
                        CreatedById = c.Guid(),
                        UpdatedOn = c.DateTime(),
                        UpdatedById = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            // The two-column key allows each feature and instance pair only once. This table holds
            // no Id or audit columns.
            CreateTable(
                "dbo.ef_InstanceFeature",
                c => new
                    {
                        FeatureId = c.Guid(nullable: false),
                        InstanceId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.FeatureId, t.InstanceId })
                .ForeignKey("dbo.ef_Feature", t => t.FeatureId)
                .ForeignKey("dbo.ef_Instance", t => t.InstanceId)
                .Index(t => t.FeatureId)
                .Index(t => t.InstanceId);
            
            // Name, Value and Category are all optional and have no unique constraint, so
            // duplicate features are accepted.
            CreateTable(
                "dbo.ef_Feature",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(),
                        Value = c.String(),
                        Category = c.String(),
                        CreatedOn = c.DateTime(),
                        CreatedById = c.Guid(),
                        UpdatedOn = c.DateTime(),
                        UpdatedById = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Foreign keys go first, because a table cannot be dropped while a constraint still
            // refers to it.
            DropForeignKey("dbo.ef_OrganisationInstance", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_OrganisationInstance", "InstanceId", "dbo.ef_Instance");
            DropForeignKey("dbo.ef_InstanceFeature", "InstanceId", "dbo.ef_Instance");
            DropForeignKey("dbo.ef_InstanceFeature", "FeatureId", "dbo.ef_Feature");
            DropIndex("dbo.ef_InstanceFeature", new[] { "InstanceId" });
            DropIndex("dbo.ef_InstanceFeature", new[] { "FeatureId" });
            DropIndex("dbo.ef_OrganisationInstance", new[] { "InstanceId" });
            DropIndex("dbo.ef_OrganisationInstance", new[] { "OrganisationId" });
            // All the constraints are gone by now, so the order of the drops no longer matters.
            DropTable("dbo.ef_Feature");
            DropTable("dbo.ef_InstanceFeature");
            DropTable("dbo.ef_Instance");
            DropTable("dbo.ef_OrganisationInstance");
        }
    }
}
