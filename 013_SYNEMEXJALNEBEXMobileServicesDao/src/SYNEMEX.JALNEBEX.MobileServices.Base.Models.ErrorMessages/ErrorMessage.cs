using System.Net;

namespace SYNEMEX.JALNEBEX.MobileServices.Base.Models.ErrorMessages
{
    /// <summary>
    /// The error body returned to the app, with the HTTP status it goes out under.
    /// </summary>
    public class ErrorMessage
    {
        public enum ErrorCodes
        {
            GENERIC
        }

        public string Message { get; set; }

        public ErrorCodes ErrorCode { get; set; }

        public HttpStatusCode StatusCode { get; set; }
    }
}
