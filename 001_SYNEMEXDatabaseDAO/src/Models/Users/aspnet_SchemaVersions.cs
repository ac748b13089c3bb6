/*
 * Records a feature and a schema version it is compatible with. The pair forms the key, and
 * IsCurrentVersion marks whether that version is current.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Models.Users
{
    /// <summary>
    /// Installed membership schema versions.
    /// </summary>
    public class aspnet_SchemaVersions
    {
        public string Feature { get; set; }
        public string CompatibleSchemaVersion { get; set; }
        public bool IsCurrentVersion { get; set; }
    }
}
