/*
 * Seeds the ASP.NET provider tables with six schema version rows, one per feature, and one default
 * application row. Each set is upserted with AddOrUpdate and matched on a natural column, so
 * running the seed again updates rows instead of adding duplicates.
 */
using SYNEMEX.Database.DAO.Components.AssessmentSchedule.Models;
using SYNEMEX.Database.DAO.Components.aspnet_Tables;
using SYNEMEX.Database.DAO.Models.AssessmentCategories.Mapping;
using SYNEMEX.Database.DAO.Models.Users;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Data.Entity.Validation;
using SYNEMEX.Database.DAO.Components.AssessmentCategories.Models;
using SYNEMEX.Database.DAO.Components.Assessment.Models;

namespace SYNEMEX.Database.DAO.Components.aspnet_Tables
{
    public class Seed
    {
        /// <summary>
        /// Only stages changes on the given context; nothing reaches the database until the caller
        /// saves it.
        /// </summary>
        public static void SeedData(SYNEMEXContext context)
        {
            // Rows are matched on Feature: an existing row with the same feature name is
            // overwritten with these values, and a missing one is inserted.
            context.aspnet_SchemaVersions.AddOrUpdate(s => s.Feature, new aspnet_SchemaVersions
            {
                Feature = "common",
                CompatibleSchemaVersion = "1",
                IsCurrentVersion = true
            },
            new aspnet_SchemaVersions
            {
                Feature = "health monitoring",
                CompatibleSchemaVersion = "1",
                IsCurrentVersion = true
            },
            new aspnet_SchemaVersions
            {
                Feature = "membership",
                CompatibleSchemaVersion = "1",
                IsCurrentVersion = true
            },
            new aspnet_SchemaVersions
            {
                Feature = "personalization",
                CompatibleSchemaVersion = "1",
                IsCurrentVersion = true
            },
            new aspnet_SchemaVersions
            {
                Feature = "profile",
                CompatibleSchemaVersion = "1",
                IsCurrentVersion = true
            },
            new aspnet_SchemaVersions
            {
                Feature = "role manager",
                CompatibleSchemaVersion = "1",
                IsCurrentVersion = true
            });

            // Matched on ApplicationName, so an existing row named "/multiport" is updated with
            // these values rather than a second application row being added.
            context.aspnet_Applications.AddOrUpdate(s => s.ApplicationName, new aspnet_Applications
            {
                ApplicationName = "/multiport",
                LoweredApplicationName = "/multiport",
                ApplicationId = new Guid("43483FEB-93D6-4BF7-BF02-2CD7BDAB42F8"),
                Description = "SYNEMEX Default application",
            });
        }
    }
}
