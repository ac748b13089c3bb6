/*
 * Defines the IComment contract and a set of static web helpers. The helpers cover typed
 * query-string readers that fall back to a default, rewriting a URL string to set or remove a
 * parameter, exception reporting, building the application base URI, and trace writing. Exception
 * reporting builds a text snapshot of the exception chain, plus request details when an
 * HttpContext exists. It then emails the snapshot and/or writes it to a log as two app settings
 * direct, and rethrows only when neither succeeded. Most helpers use HttpContext.Current and so
 * need an active request.
 */
using System;
using System.Collections;
using System.Configuration;
using System.ServiceModel;
using System.IO;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using SYNEMEX.Utility;

namespace SYNEMEX.Web
{
    /// <summary>
    /// Read-only view of a comment: its text, author id and name, creation time, its own id, a
    /// parent id and a path string.
    /// </summary>
    public interface IComment
    {
        string Description { get; }
        System.Guid AuthorId { get; }
        string AuthorName { get; }
        DateTime DateCreated { get; }
        int Id { get; }
        int ParentId { get; }
        string Path { get; }
    }

    public class Utility
    {
        [Obsolete("Use SYNEMEX.WebControls.Domain extension method Request.QueryString.GetString(key) instead")]
        public static string GetRequestString(string key, string badRequest)
        {
            // A missing key returns the supplied fallback; an empty value is returned as is.
            string value = HttpContext.Current.Request.QueryString[key];
            if (value == null)
            {
                return badRequest;
            }
            return value;
        }

        [Obsolete("Use SYNEMEX.WebControls.Domain extension method Request.QueryString.GetString(key) instead")]
        public static string GetRequestString(string key)
        {
            return GetRequestString(key, null);
        }

        [Obsolete("Use SYNEMEX.WebControls.Domain extension method Request.QueryString.GetInt32(key) instead")]
        public static int GetRequestInt(string key, int badRequest)
        {
            int value = badRequest;
            if (HttpContext.Current.Request.QueryString[key] != null)
            {
                try
                {
                    // Parsed with invariant culture. Non-numeric text keeps the fallback, but only
                    // FormatException is caught, so a number beyond the Int32 range raises
                    // OverflowException.
                    value = Convert.ToInt32(HttpContext.Current.Request.QueryString[key], CultureInfo.InvariantCulture);
                }
                catch (System.FormatException)
                {
                    // leave value as original bad value
                }
            }
            return value;
        }

        [Obsolete("Use SYNEMEX.WebControls.Domain extension method Request.QueryString.GetInt32(key) instead")]
        public static int GetRequestInt(string key)
        {
            // Int32.MinValue marks a missing or unreadable value.
            return GetRequestInt(key, Int32.MinValue);
        }

        [Obsolete("Use SYNEMEX.WebControls.Domain extension method Request.QueryString.GetByte(key) instead")]
        public static byte GetRequestByte(string key, byte badRequest)
        {
            byte value = badRequest;
            if (HttpContext.Current.Request.QueryString[key] != null)
            {
                try
                {
                    // Both format and overflow errors keep the fallback, so "256" or "-1" return
                    // badRequest.
                    value = byte.Parse(HttpContext.Current.Request.QueryString[key], CultureInfo.InvariantCulture);
                }
                catch (System.FormatException)
                {
                    //leaver return the value as it was originaly provided.
                }
                catch (System.OverflowException)
                {
                    //leaver return the value as it was originaly provided.
                }
            }
            return value;
        }

        [Obsolete("Use SYNEMEX.WebControls.Domain extension method Request.QueryString.GetByte(key) instead")]
        public static byte GetRequestByte(string key)
        {
            // Byte.MinValue is 0, so a missing key and an explicit 0 give the same result.
            return GetRequestByte(key, Byte.MinValue);
        }

        [Obsolete("Use SYNEMEX.WebControls.Domain extension method Request.GetBool(key) instead")]
        public static bool GetRequestBool(string key, bool badRequest)
        {
            bool value = badRequest;
            if (HttpContext.Current.Request.QueryString[key] != null)
            {
                try
                {
                    // bool.Parse accepts only true or false text, in any case and with surrounding
                    // whitespace; values such as 1 or yes keep the fallback.
                    value = bool.Parse(HttpContext.Current.Request.QueryString[key]);
                }
                catch (System.FormatException)
                {
                    // leave value as original value
                }
            }
            return value;
        }

        [Obsolete("Use SYNEMEX.WebControls.Domain extension method Request.QueryString.GetBool(key) instead")]
        public static bool GetRequestBool(string key)
        {
            return GetRequestBool(key, false);
        }

        [Obsolete("Use SYNEMEX.WebControls.Domain extension method Request.QueryString.GetGuid(key) instead")]
        public static Guid GetRequestGuid(string key, Guid badRequest)
        {
            string value = HttpContext.Current.Request.QueryString[key];
            // Empty values and text that GuidUtil rejects return the fallback.
            if (!string.IsNullOrEmpty(value) && GuidUtil.IsGuid(value))
            {
                return new Guid(value);
            }
            return badRequest;
        }

        [Obsolete("Use SYNEMEX.WebControls.Domain extension method Request.QueryString.GetGuid(key) instead")]
        public static Guid GetRequestGuid(string key)
        {
            // Guid.Empty marks a missing or malformed value.
            return GetRequestGuid(key, System.Guid.Empty);
        }

        public static string SetQueryStringParameter(string url, string name, string value)
        {
            // split up the url
            char[] seperators = {'?'};
            // Only the first two parts of the split are used: the path and the text after the
            // first '?'.
            string[] urlComponents = url.Split(seperators);
            string pathSection = urlComponents.Length > 1 ? urlComponents[0] : url;
            string querySection;
            if (urlComponents.Length > 1)
            {
                // The new pair is inserted as given, without URL encoding.
                string newQueryString = name + "=" + value;
                string oldQueryStringRegEx = "(" + name + ")=([^&]*)";
                querySection = urlComponents[1];
                // For example, url a?x=1&y=2 with y=5 gives a?x=1&y=5, and with z=5 gives
                // a?x=1&y=2&z=5. A url with no '?' gives a?z=5.
                if (querySection.Contains(name + "="))
                {
                    querySection = Regex.Replace(querySection, oldQueryStringRegEx, newQueryString);
                }
                else
                {
                    querySection = querySection + "&" + newQueryString;
                }
                querySection = "?" + querySection;
            }
            else
            {
                querySection = "?" + name + "=" + value;
            }

            // rejoin before we return
            return pathSection + querySection;
        }

        public static string ClearQueryStringParameter(string url, string name)
        {
            string oldQueryStringRegEx = "(" + name + ")=([^&]*)";
            // Every name=value occurrence is removed, a doubled & is collapsed, and one trailing ?
            // or & is trimmed. For example, a?x=1&y=2 without y becomes a?x=1& and then a?x=1.
            url = Regex.Replace(url, oldQueryStringRegEx, "");
            url = url.Replace("&&", "&");
            if (url.EndsWith("?", StringComparison.Ordinal) || url.EndsWith("&", StringComparison.Ordinal))
            {
                url = url.Remove(url.Length - 1);
            }
            return url;
        }

        #region Exception Handling and Logging Methods
        // Calls itself until all inner excpetions are included
        internal static void IncludeInnerException(StringBuilder sb, Exception ex)
        {
            // A null exception appends nothing; otherwise each exception's text is added and the
            // method recurses into InnerException.
            if (ex != null)
            {
                sb.AppendFormat("\n\n{0}\n", ex);
                if (ex.InnerException != null)
                {
                    IncludeInnerException(sb, ex.InnerException);
                }
            }
        }

        internal static string ExceptionSnapShot(Exception exception, HttpContext context)
        {
            StringBuilder logMessage = new StringBuilder();
            // The header line with the current time separates snapshots in a shared log.
            logMessage.AppendFormat("\n-------------------------------- {0} --------------------------------", DateTime.Now);
            IncludeInnerException(logMessage, exception);

            if (context != null)
            {
                if (context.Session != null)
                {
                    logMessage.AppendFormat("\nSession ID: {0}", context.Session.SessionID);
                }

                logMessage.AppendFormat("\nURL: {0}", context.Request.Url.AbsoluteUri);
                logMessage.AppendFormat("\nBrowser: {0}", context.Request.UserAgent);
                logMessage.AppendFormat("\nI.P: {0}", context.Request.UserHostAddress);
                logMessage.AppendFormat("\nHTTP Referer: {0}", context.Request.UrlReferrer);

                if (context.Request.Form.Count > 0)
                {
                    IEnumerator formIterator = context.Request.Form.GetEnumerator();
                    logMessage.Append("\nForm Data:");
                    while (formIterator.MoveNext())
                    {
                        string formKey = formIterator.Current as string;
                        // Any form field whose key contains "password" in any case is masked with
                        // asterisks; all other fields are written verbatim.
                        if (formKey != null && formKey.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            logMessage.AppendFormat("\n{0} = {1}", formIterator.Current, "********");
                        }
                        else
                        {
                            logMessage.AppendFormat("\n{0} = {1}", formIterator.Current, context.Request.Form[(string)formIterator.Current]);
                        }
                    }
                }
            }

            return logMessage.ToString();
        }

        internal static string SimpleExceptionSnapShot(Exception exception)
        {
            // Used when no HttpContext exists, so only the exception chain is recorded.
            StringBuilder logMessage = new StringBuilder();
            logMessage.AppendFormat("\n-------------------------------- {0} --------------------------------", DateTime.Now);
            IncludeInnerException(logMessage, exception);
            return logMessage.ToString();
        }

        public static string ExceptionSnapShot()
        {
            // Takes the last server error of the current request.
            return ExceptionSnapShot(HttpContext.Current.Server.GetLastError(), HttpContext.Current);
        }

        public static void HandleException(Exception error)
        {
            // Either setting may be absent, and each one that is present is tried independently.
            string emailAddress = ConfigurationManager.AppSettings["emailExceptionRecipient"];
            string logPath = ConfigurationManager.AppSettings["logExceptionPath"];

            string logMessage = "";
            string emailSubject = "";
            if (HttpContext.Current != null)
            {
                emailSubject = string.Format(CultureInfo.InvariantCulture, "ASP.NET Exception;URL:{0}", HttpContext.Current.Request.Url.AbsoluteUri);
                logMessage = ExceptionSnapShot(error, HttpContext.Current);
            }
            else
            {
                emailSubject = ConfigurationManager.AppSettings["systemUrl"];
                logMessage = SimpleExceptionSnapShot(error);
            }

            // This will become true as long as the errors was handled i.e. wrote to a log file or emailed
            bool errorHandled = false;

            if (emailAddress != null)
            {
                try
                {
                    EmailUtil.SendMailMessage(emailAddress, emailAddress, emailSubject, logMessage);
                    errorHandled = true;
                }
                catch (Exception)
                {
                    // Couldn't send the email for some reason e.g. SMTP server is down.
                    try
                    {
                        // The second attempt changes only the subject, using the WCF request
                        // context. If this also fails, the email is skipped and the error is
                        // ignored.
                        emailSubject = string.Format(CultureInfo.InvariantCulture, "ASP.NET Exception;URL:{0}", OperationContext.Current.RequestContext);
                        EmailUtil.SendMailMessage(emailAddress, emailAddress, emailSubject, logMessage);
                        errorHandled = true;
                    }
                    catch (Exception)
                    {
                        // Couldn't send the email for some reason e.g. SMTP server is down. Ignore this error
                    }
                }
            }

            if (logPath != null)
            {
                // A log write marks the error handled whatever happened with the email.
                Log.WriteLog(logPath, logMessage);
                errorHandled = true;
            }

            if (!errorHandled)
            {
                // Exception wasn't handled otherwise so throw it
                throw error;
            }
        }

        protected static void HandleExceptionWithoutHttpContext()
        {

        }

        #endregion

        /// <summary>
        /// Constructs the complete host Uri of the application.
        /// </summary>
        /// <param name="request">The current request; null gives null.</param>
        /// <returns>A Uri that contains the fully formed application URL.</returns>
        public static Uri ApplicationBaseUri(System.Web.HttpRequest request)
        {
            if (request == null)
            {
                return null;
            }

            // Combines the request's scheme, host and port with the application's virtual root
            // path.
            UriBuilder uriBuilder = new UriBuilder
                                        {
                                            Scheme = request.Url.Scheme,
                                            Host = request.Url.Host,
                                            Port = request.Url.Port,
                                            Path = request.ApplicationPath
                                        };

            if (uriBuilder.Scheme.ToLowerInvariant().Contains("https") && uriBuilder.Port == 443)
            {
                uriBuilder.Port = -1;
            }
            else if (uriBuilder.Scheme.ToLowerInvariant().Contains("http") && uriBuilder.Port == 80)
            {
                uriBuilder.Port = -1;
            }

            return uriBuilder.Uri;
        }

        /// <summary>
        /// Writes a categorized diagnostic Trace message when tracing is enabled.
        /// </summary>
        /// <param name="category">The category under which to trace the message.</param>
        /// <param name="message">The message to write.</param>
        public static void WriteTraceMessage(string category, string message)
        {
            // Writes only when tracing is enabled for the current request.
            if (HttpContext.Current.Trace.IsEnabled)
            {
                HttpContext.Current.Trace.Write(category, message);
            }
        }
    }
}
