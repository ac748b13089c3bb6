using System;
using System.Configuration;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SYNEMEX.Web.UI
{
    public class Page : System.Web.UI.Page
    {
        /// <summary>
        /// Delay before the Refresh header sends the browser on; static, so it is shared by every
        /// page.
        /// </summary>
        public static int PageNotifyRedirectIntervalSeconds = 2;

        // notify types
        public enum PageNotifyMessageType
        {
            None = 0,
            Success,
            Failure
        }

        // notify user about an performed action
        public void Notify()
        {
            // Calling with None hides and clears the panel.
            Notify(PageNotifyMessageType.None, "");
        }
        public void Notify(PageNotifyMessageType messageType, String message)
        {
            Notify(messageType, message, null);
        }
        public void Notify(PageNotifyMessageType messageType, String message, String redirectPage)
        {
            Panel notifyPanel;

            // check if master page is used
            if (Master != null && Master is MasterPage)
            {
                // A master of this base type takes precedence even when its panel is null; the
                // page's own pnlNotify is then not searched.
                notifyPanel = ((MasterPage) Master).NotifyPanel;
            }
            else
            {
                // Without such a master, the panel must be a direct naming-container child with ID
                // pnlNotify.
                notifyPanel = FindControl("pnlNotify") as Panel;
            }

            // no notify panel found, get out of here
            if (notifyPanel == null) return;

            // find respective literals in notify panel
            Literal notifyMessage = (Literal)notifyPanel.FindControl("notifyMessage");
            // Both literals are optional; a missing one is skipped rather than failing.
            Literal notifyMessageTitle = (Literal)notifyPanel.FindControl("notifyMessageTitle");

            // check message type, hide notify panel and clear notify panel css class if no notification is to be printed
            if (messageType == PageNotifyMessageType.None)
            {
                notifyPanel.Visible = false;
                notifyPanel.CssClass = null;
                if (notifyMessage != null) notifyMessage.Text = String.Empty;
                if (notifyMessageTitle != null) notifyMessageTitle.Text = String.Empty;
                return;
            }
            // display notify panel otherwise..
            notifyPanel.Visible = true;
            // Focus asks the browser to scroll to the notice.
            notifyPanel.Focus();

            // set notify panel css class name
            notifyPanel.CssClass = ConfigurationManager.AppSettings["CssClassPageNotify" + messageType];

            // write message
            if (notifyMessage != null) notifyMessage.Text = message;
            if (notifyMessageTitle != null)
            {
                // The title is left unchanged for any type other than Success or Failure.
                if (messageType == PageNotifyMessageType.Success)
                    notifyMessageTitle.Text = Properties.Resources.Page_Notify_Success;
                else if (messageType == PageNotifyMessageType.Failure)
                    notifyMessageTitle.Text = Properties.Resources.Page_Notify_Error;
            }

            // set notify redirect header, if present
            if (! String.IsNullOrEmpty(redirectPage))
            {
                // append redirect header
// ReSharper disable UseStringInterpolation
                Response.AppendHeader("Refresh", String.Format(CultureInfo.InvariantCulture, "{0}; URL={1}", PageNotifyRedirectIntervalSeconds, redirectPage));
// ReSharper restore UseStringInterpolation
            }
        }

        // tag types
        public enum TagType
        {
            None = 0,
            Javascript,
            Css
        }

        // include tag to head
        public void IncludeTagsToHead(String pathToIncludeScript, TagType tagType)
        {
            // make include path absolute path
            pathToIncludeScript = ResolveUrl(pathToIncludeScript);

            // create tags and add to header
            HtmlGenericControl tag;
            // TagType.None and unknown values add nothing.
            switch (tagType)
            {
                case TagType.Javascript:
                    // The path is already resolved, so "~/js/a.js" becomes an application-absolute
                    // URL.
                    tag = new HtmlGenericControl("script");
                    tag.Attributes.Add("type", "text/javascript");
                    tag.Attributes.Add("src", pathToIncludeScript);
                    Header.Controls.Add(tag);
                    break;
                case TagType.Css:
                    tag = new HtmlGenericControl("link");
                    tag.Attributes.Add("type", "text/css");
                    tag.Attributes.Add("rel", "stylesheet");
                    tag.Attributes.Add("href", pathToIncludeScript);
                    Header.Controls.Add(tag);
                    break;
            }
        }

        #region localisation


        /// <summary>Gets or sets the edit language for localisable base pages</summary>
        public String EditLanguage
        {
            get
            {
                // prevent edit language use when not in edit mode
                if (! IsInEditMode) return String.Empty;

                // Returns empty rather than null when nothing is stored.
                if (Session["EditLanguage"] != null)
                    return (String)Session["EditLanguage"];

                return String.Empty;
            }
            set { Session["EditLanguage"] = value; }
        }

        public Boolean EditUsingOrg
        {
            get
            {
                // prevent original language use when not in edit mode
                if (! IsInEditMode) return false;

                // Unset session value counts as false.
                return Session["EditUsingOrg"] != null && (Boolean)Session["EditUsingOrg"];
            }
            set { Session["EditUsingOrg"] = value; }
        }

        public Boolean IsInEditMode
        {
            get
            {
                // Only the exact lowercase string "true" enables localisation.
                Boolean locEnabled = ConfigurationManager.AppSettings["LocalisationEnabled"] == "true";

                // prevent edit mode from being true, when localisation is disabled
                if (!locEnabled) return false;

                // when localisation is enabled, return the session variable value (the other value might have been cached)
                return Session["IsInEditMode"] != null && (Boolean)Session["IsInEditMode"];
            }
            // The setter always writes the session even when localisation is disabled; the getter
            // then still reports false.
            set
            {
                // insert value
                Session["IsInEditMode"] = value;

                // if we're exiting edit mode, initialise edit language
                // otherwise we'll have a session variable containing a language along with exit of edit mode..
                if (! value)
                {
                    // Reset before leaving edit mode so stale language settings don't survive into
                    // a later edit session.
                    EditLanguage = String.Empty;
                    EditUsingOrg = false;
                }
            }
        }

        #endregion
    }
}
