/*
 * HTTP module that, at the start of each request, runs the URL rules and sends the client a
 * redirect to the replaced path when a rule matches.
 */
using System;
using System.Web;

namespace SYNEMEX.Web.UrlHandling
{    
    class Redirect : IHttpModule, IDisposable
    {
        public void Init(HttpApplication application)
        {
            // attach handler to BeginRequest event
            application.BeginRequest += ApplicationBeginRequest;
        }

        static private void ApplicationBeginRequest(object sender, EventArgs e)
        {
            HttpApplication application = (HttpApplication)sender;
            Engine engine = new Engine(application);            
            string modifiedPath = engine.GetModifiedPath();

            // Skips both the null returned when no rule matched and an empty replacement result.
            if (!String.IsNullOrEmpty(modifiedPath))
                application.Context.Response.Redirect(modifiedPath);
        }

        public void Dispose()
        {
        }
    }
}
