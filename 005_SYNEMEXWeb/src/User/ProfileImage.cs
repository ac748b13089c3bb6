/*
 * Serves a user's profile picture by mapping the image path for the userId request value and
 * sending the configured blank image instead when no file exists there.
 */
using System;
using System.Web;

namespace SYNEMEX.Web.User
{
	public class ProfileImage : IHttpHandler
	{
        public void ProcessRequest(HttpContext context)
        {
            string path = context.Server.MapPath(Utility.GetProfileImagePath(ProfileId));
            if (!System.IO.File.Exists(path))
                path = context.Server.MapPath(System.Configuration.ConfigurationManager.AppSettings["BlankProfileImagePath"]);

			// The content type is always JPEG, including when the blank fallback image is sent.
			context.Response.ContentType = "image/jpeg";
            context.Response.WriteFile(path);
        }

        public bool IsReusable
        {
            get { return false; }
        }

        private static Guid ProfileId
        {
        	get { return SYNEMEX.Web.Utility.GetRequestGuid("userId"); }
        }
	}
}
