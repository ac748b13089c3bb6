/*
 * HTTP module that, at the start of each request, rewrites the path server-side using the first
 * matching URL rule, so the client's URL stays as requested.
 */
using System;
using System.Web;

namespace SYNEMEX.Web.UrlHandling
{
    class Rewrite : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.BeginRequest += ApplicationBeginRequest;
        }

        static private void ApplicationBeginRequest(object sender, EventArgs e)
        {
            HttpApplication application=(HttpApplication)sender;
            Engine engine=new Engine(application);
            String modifiedPath = engine.GetModifiedPath();

            if (modifiedPath != null)
            {
                // Text before the first '?' becomes the file path and the text after it the query
                // string; e.g. "/page.aspx?id=5" gives "/page.aspx" and "id=5".
                String[] paths = modifiedPath.Split('?');
                String filePath = paths[0];
                String queryString = paths.Length > 1 ? paths[1] : String.Empty;
                application.Context.RewritePath(filePath, String.Empty, queryString, false);
            }
        }

        #region IDisposable Members

        public void Dispose()
        {    
            
        }

        #endregion
    }
}
