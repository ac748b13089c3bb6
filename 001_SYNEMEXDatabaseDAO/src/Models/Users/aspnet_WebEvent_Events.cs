/*
 * Holds one health monitoring event row. It has no navigations, so each event stands alone.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Models.Users
{
    /// <summary>
    /// A health monitoring event written by the SQL web event provider.
    /// </summary>
    public class aspnet_WebEvent_Events
    {
        /// <summary>
        /// The string key, stored in a fixed-length 32-character column.
        /// </summary>
        public string EventId { get; set; }
        public DateTime EventTimeUtc { get; set; }
        public DateTime EventTime { get; set; }
        public string EventType { get; set; }
        /// <summary>
        /// decimal matches the precision 19, scale 0 columns set in aspnet_WebEvent_EventsMap, so
        /// these values hold whole numbers.
        /// </summary>
        public decimal EventSequence { get; set; }
        public decimal EventOccurrence { get; set; }
        public int EventCode { get; set; }
        public int EventDetailCode { get; set; }
        public string Message { get; set; }
        public string ApplicationPath { get; set; }
        public string ApplicationVirtualPath { get; set; }
        public string MachineName { get; set; }
        public string RequestUrl { get; set; }
        public string ExceptionType { get; set; }
        public string Details { get; set; }
    }
}
