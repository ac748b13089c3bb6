/*
 * Tenant record with an integer key, a Guid id, two external tenant id strings, and nullable ETL
 * switch and last-run values.
 */
namespace Synemex.Etl.Data.Models;

    public class Tenant
    {
        public int TenantKey { get; set; }
        public string Name { get; set; }
        public string MyShowcaseTenantId { get; set; }
        public string MyProgressTenantId { get; set; }
        public Guid TenantId { get; set; }
        public bool? EtlOn { get; set; }
        public DateTimeOffset? EtlLastRun { get; set; }
    }
