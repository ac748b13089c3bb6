/*
 * Renders, for one course structure and one user, a paragraph with either a link to download that
 * user's certificate or a message that none is available yet, and registers a client script that
 * receives the same link. CreateChildControls does the work: it reads CurrentStructure, which is
 * loaded from StructureId on first use and then cached. It checks that the structure offers a
 * completion or mastery certificate and that the user can access it, then asks the structure for
 * the certificate. The URL comes from CertificateLink, which fills in CertificateHandlerUrl on
 * first use.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Configuration;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.InputOutput.Domain;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain;

#endregion

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    /// <summary>
    /// Link to generate and download a certificate for a user for a course
    /// </summary>
    [ToolboxData("<{0}:UserCertificate runat=\"server\" />")]
    public class UserCertificate : CompositeControl
    {
        /// <summary>
        /// Path to the resource that holds the script for the certificate.
        /// </summary>
        const string CertificateScriptResourceName = "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.certificate.js";

        /// <summary>
        /// These defaults are returned whenever ViewState holds no value, and the DefaultValue
        /// attributes below point at the same constants.
        /// </summary>
        const string NoCertificateTextDefaultValue = "A link to a downloadable certificate will be present upon successful completion of this course.";
        const string DownloadLinkTextDefaultValue = "Get certificate";

        /// <summary>
        /// Backing field for the structure property
        /// </summary>
        private Structure _currentStructure;

        /// <summary>
        /// Generate the url to view the certificate.
        /// </summary>
        private string CertificateLink
        {
            get
            {
                // The resolved URL is written back to the property, so the configuration lookup
                // runs only until a non-empty value is stored. An empty string set by the page is
                // treated like an unset one.
                if (string.IsNullOrEmpty(CertificateHandlerUrl))
                {
                    CertificateHandlerUrl = ConfigurationManager.AppSettings["Certificate.ResourceHandler"];
                    if (string.IsNullOrEmpty(CertificateHandlerUrl))
                        CertificateHandlerUrl = "certificateResource.ashx";
                }
                string userName = HttpContext.Current.User.Identity.Name;
                // The User property wins. The signed-in user's name is only used to look up a user
                // when User is null.
                User u = User ?? User.GetByUserName(userName);
                // CurrentStructure is dereferenced unguarded here; CreateChildControls checks it
                // and its Id before reaching this. Example: handler "certificateResource.ashx",
                // structure id G and user id 42 give
                // "certificateResource.ashx?structure=G&userId=42".
                string link = string.Format("{0}?structure={1}", CertificateHandlerUrl, CurrentStructure.Id);

                // With no resolved user, or a user without an id, the link carries only the
                // structure parameter.
                if (u != null && u.Id.HasValue)
                    link += "&userId=" + u.Id;

                return link;
            }
        }

        /// <summary>
        /// Gets or sets the string for the no certificate message
        /// </summary>
        [Description("Sets the text when there is no certificate to download")]
        [Localizable(true)]
        [DefaultValue(NoCertificateTextDefaultValue)]
        [Bindable(true)]
        [Category("Appearance")]
        public string NoCertificateText
        {
            get
            {
                // Check to see if the ViewState contains the Property;
                // if not return the default value
                string s = (string)ViewState["NoCertificateText"];
                // Only null falls back to the default, so an explicitly set empty string is kept
                // and renders as empty text.
                return s ?? NoCertificateTextDefaultValue;
            }

            set
            {
                ViewState["NoCertificateText"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the string for the downlaod link text
        /// </summary>
        [Description("Sets the text for the download link")]
        [Category("Appearance")]
        [Localizable(true)]
        [Bindable(true)]
        [DefaultValue(DownloadLinkTextDefaultValue)]
        public string DownloadText
        {
            get
            {
                // Check to see if the ViewState contains the Property;
                // if not return the default value
                string s = (string)ViewState["DownloadText"];
                return s ?? DownloadLinkTextDefaultValue;
            }

            set
            {
                ViewState["DownloadText"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the structure to display the certificate for.
        /// </summary>
        [Bindable(true)]
        [Localizable(false)]
        public Guid? StructureId { get; set; }

        /// <summary>
        /// Gets or sets user who completed the course
        /// </summary>
        [Bindable(true)]
        [Localizable(false)]
        public User User { get; set; }

        /// <summary>
        /// Gets or sets the URL of the Certificate resource handler
        /// </summary>
        [DefaultValue(false)]
        [Category("Appearance")]
        [Bindable(true)]
        [Description("Sets the url of the resource handler for serving certificate")]
        [Localizable(true)]
        public string CertificateHandlerUrl { get; set; }

        internal Structure CurrentStructure
        {
            get
            {
                // If GetById returns null, the field stays null and the next read queries again.
                // Once a structure is cached, later changes to StructureId are not picked up.
                if (_currentStructure == null && StructureId.HasValue) _currentStructure = Structure.GetById(StructureId.Value);
                return _currentStructure;
            }
            set
            {
                _currentStructure = value;
                // This keeps StructureId in step with the cached structure. A null value throws
                // here because value.Id is read.
                StructureId = value.Id;
            }
        }

        /// <summary>
        /// Calling RenderContents directly leaves out the outer tag a CompositeControl would
        /// normally wrap around its children.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            RenderContents(writer);
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            // Unlike CertificateLink, this does not fall back to the signed-in user, so nothing is
            // rendered unless the User property is set and has an id.
            if (CurrentStructure == null || !CurrentStructure.Id.HasValue || User == null || !User.Id.HasValue) return;

            // Display a certificate if structure indicates it has one. Also, don't want to show the certificate if they can't view the structure.
            if ((CurrentStructure.CertificateCompletion || CurrentStructure.CertificateMastery) && CurrentStructure.UserCanAccess(User))
            {
                HtmlGenericControl certificate = this.Controls.AddHtmlGenericControl("p", "certificate");
                
                // structure.CreateCertificate will generate the certificate if it does not exist, or just return the existing certificate if it does exist.
                Resource resource = CurrentStructure.CreateCertificate(User);
                // A resource without an id is treated the same as no certificate.
                if (resource != null && resource.Id.HasValue)
                {
                    // Add the link
                    HyperLink launch = new HyperLink { Text = DownloadText, NavigateUrl = CertificateLink, CssClass = "launch_certificate" };
                    certificate.Controls.Add(launch);
                }
                else
                {
                    // Nothing to generate the certificate - add the "no certificate" text.
                    Label cert = new Label { Text = NoCertificateText, CssClass = "no_certificate" };
                    certificate.Controls.Add(cert);
                }

                // Add the scripts required
                Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                // The script is registered only when the resource is embedded in this assembly.
                // Otherwise the link or message still renders, but without the script.
                if (thisExe.GetManifestResourceInfo(CertificateScriptResourceName) != null)
                {

                    // Register the link url variable as an inline script before including the certificate script.
                    this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), CertificateScriptResourceName, "var link = \"" + CertificateLink + "\";", true);

                    this.Page.ClientScript.RegisterClientScriptInclude(CertificateScriptResourceName, this.Page.ClientScript.GetWebResourceUrl(this.GetType(), CertificateScriptResourceName));
                }
            }
        }
    }
}
