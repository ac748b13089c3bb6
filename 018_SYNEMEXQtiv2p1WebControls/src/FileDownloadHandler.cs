/*
 * Serves a file download named by the query string: an absolute http or https address on the
 * request's own host is redirected to, and any other path is resolved inside a per-user folder
 * under a configured download directory, then sent as an attachment. Paths that leave that folder,
 * and addresses on other hosts, get a 404.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Xml.XPath;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.WebControls.Domain;

namespace SYNEMEX.Qtiv2p1.WebControls
{
    public class FileDownloadHandler : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable => false;

        public void ProcessRequest(HttpContext context)
        {
            var contentType = context.Request.QueryString.GetString("type");
            var file = context.Request.QueryString.GetString("path");
            // An absent or empty path writes nothing to the response.
            if (!string.IsNullOrEmpty(file))
            {
                if(file.ToLower().StartsWith("http://") || file.ToLower().StartsWith("https://"))
                {
                    // Only an address on this site is redirected to; one on another host is not served.
                    Uri address;
                    if (!Uri.TryCreate(file, UriKind.Absolute, out address) || !string.Equals(address.Host, context.Request.Url.Host, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new HttpException(404, "File not found");
                    }
                    // Redirect with a single argument ends the response, so the file steps below
                    // are not reached for an address.
                    context.Response.Redirect(file);
                }
                var directory = ConfigurationManager.AppSettings.GetString("TemporaryDownloadDirectory", "");
                var username = HttpContext.Current.Profile.UserName;
                // The requested path is appended without a separator, so "D:/tmp", user "bob" and
                // path "/a.pdf" give "D:/tmp/bob/a.pdf".
                var userPrefix = directory + "/" + InteractionResultFinder.SafeForFilename(username);
                var fullPath = Path.GetFullPath(userPrefix + file);
                // GetFullPath collapses "..", so "/../alice/x.pdf" resolves outside bob's folder
                // and fails this check.
                if (!fullPath.StartsWith(Path.GetFullPath(userPrefix), StringComparison.OrdinalIgnoreCase))
                {
                    throw new HttpException(404, "File not found");
                }
                context.Response.ContentType = contentType;
                // The browser's suggested name is the URL-encoded requested path.
                context.Response.AppendHeader("Content-Disposition", "attachment; filename=" + HttpUtility.UrlEncode(file));
                context.Response.TransmitFile(fullPath);
                context.Response.End();
            }

        }
    }
}
