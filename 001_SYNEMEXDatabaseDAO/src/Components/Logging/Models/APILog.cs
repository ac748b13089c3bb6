/*
 * APILog is one record per logged API call. It holds the request URI, the controller and its token
 * fields, caller details, timing and the response code. APILogMap sets the key and the string
 * column sizes.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Logging.Models
{
    public class APILog
    {
        /// <summary>
        /// This is a long identity key, so the database generates it.
        /// </summary>
        public long Id { get; set; }
        public string URI { get; set; }
        public string Controller { get; set; }
        public string ControllerToken1 { get; set; }
        public string ControllerToken2 { get; set; }
        public string ControllerToken3 { get; set; }
        public string ControllerToken4 { get; set; }
        public Guid? CorrelationId { get; set; }
        public short? CorrelationOrder { get; set; }
        public string Authorization { get; set; }
        public string Method { get; set; }
        public string DeviceToken { get; set; }
        public string ClientIp { get; set; }
        public string DeveloperKey { get; set; }
        /// <summary>
        /// DateTimeOffset keeps the request's UTC offset alongside the time.
        /// </summary>
        public DateTimeOffset RequestTime { get; set; }
        /// <summary>
        /// ResponseTime is a duration, not a point in time. EF6 maps TimeSpan to SQL Server time,
        /// which holds values under 24 hours.
        /// </summary>
        public TimeSpan ResponseTime { get; set; }
        public string RequestToken1 { get; set; }
        public int ResponseCode { get; set; }
        public string ResponseUser { get; set; }
        public string ResponseToken1 { get; set; }

    }
}
