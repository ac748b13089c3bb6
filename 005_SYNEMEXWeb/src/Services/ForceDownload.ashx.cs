using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SYNEMEX.Web.Services
{
    public class ForceDownload : IHttpHandler
    {
        #region IHttpHandler Members

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string path = Utility.GetRequestString("path");
            string fullPath = context.Server.MapPath(path);

            if (File.Exists(fullPath))
            {
                context.Response.ContentType = "application/octet-stream";
                context.Response.AppendHeader("content-disposition", "attachment; filename=" + System.IO.Path.GetFileName(fullPath));
                context.Response.WriteFile(fullPath);
            }
            else
            {
                context.Response.ContentType = "text/plain";
                context.Response.Write(String.Format("File '{0}' not found", path));
            }
        }

        #endregion
    }
}
