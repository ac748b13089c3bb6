using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYNEMEX.Web.UI.WebControls
{
    /// <summary>
    /// Back link control derived from hyperlink - the back link is assumed to be
    /// within a sitemap (as a child of the current sitemap node's parent) and navigates
    /// back to the parent's (or the sibling of the current siteMap node you came from).
    /// </summary>
    public class BackLink : HyperLink
    {
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // The referrer is captured only on the first request and kept in ViewState. On a
            // postback the referrer would be this page itself.
            if (!Page.IsPostBack)
            {
                ViewState["BackUrl"] = HttpContext.Current.Request.UrlReferrer;
            }

            Uri url = (Uri)ViewState["BackUrl"];
            // With no referrer, the link keeps its configured NavigateUrl and Text.
            if (url == null)
            {
                return;
            }
            NavigateUrl = url.PathAndQuery;

            // The lookup uses the path without the query. When the page is not in the site map,
            // Text is left unchanged.
            SiteMapNode siteMap = SiteMap.Provider.FindSiteMapNode(url.LocalPath);
            if (siteMap != null)
            {
                Text = string.Format(CultureInfo.CurrentCulture, "&lt;&lt; back to {0}", siteMap.Title);
            }
        }
    }
}
