using System;

namespace Synemex.Etl.Data
{
    public class EtlConfiguration
    {
        /// <summary>
        /// Filled by AddEtlData, which rejects null or empty values.
        /// </summary>
        public string ConnectionString { get; set; } //Connection String to Datawarehouse for final data
        public int MaxNumberFailedAttempts { get; set; } = 5; //max number of times a request can fail before it is blocked off
    }
}
