/*
 * Turns one body element of a QTI item into ASP.NET server controls under a given parent.
 * AddCtrlsToParent picks a path from the element's runtime type. Interactions are handed to a
 * per-type builder whose own generator adds the controls. Plain text becomes a Literal. An XHTML
 * node becomes one of four things: an image, a download link, literal text, or a generic HTML
 * control whose children are rendered recursively through new BodyElementBuilder instances. The
 * content package given to the constructor is passed to every recursive builder, and images and
 * object links are built only when it is set. Resource hrefs are prefixed with the package base
 * path of the enclosing assessment item container, and are wrapped in the renderer's preview URL
 * format when it has one.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.WebControls.CustomControls;
using SYNEMEX.Qtiv2p1.Xhtml;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    public class BodyElementControlGenerator : QtiWebControlGenerator<Abstract.BodyElement>
    {

        #region PRIVATE MEMBERS
        /// <summary>
        /// May be null when the two-argument constructor is used; ImageControl and LinkControl then
        /// return null, so img and object elements fall through to generic tag rendering.
        /// </summary>
        private readonly ContentPackage _contentPackage;

        #endregion PRIVATE MEMBERS

        #region CONSTRUCTOR
        public BodyElementControlGenerator(BodyElementBuilder qtiElement, IQtiRendererControl renderer)
            : this(qtiElement, renderer, null)
        {
        }

        public BodyElementControlGenerator(BodyElementBuilder qtiElement, IQtiRendererControl renderer, ContentPackage contentPackage)
            : base(qtiElement, renderer)
        {
            _contentPackage = contentPackage;
        }
        #endregion CONSTRUCTOR

        /// <summary>
        /// Any element that is not an Interaction, XhtmlElement or PlainTextElement ends in a
        /// NotSupportedException naming its runtime type.
        /// </summary>
        protected override void AddCtrlsToParent(Control parent)
        {
            // main switch to generate specific interactions
            if (QtiBuilder.QtiElement is Abstract.Interaction)
            {
                AddInteractionControlsToParent(parent, QtiBuilder.QtiElement as Abstract.Interaction);
            }
            else if (QtiBuilder.QtiElement is XhtmlElement)
            {
                AddXhtmlElementControlsToParent(parent, QtiBuilder.QtiElement as XhtmlElement);
            }
            else if (QtiBuilder.QtiElement is PlainTextElement)
            {
                #region Just add the plain text
                // Text is HTML-encoded only when the renderer is a Control whose page has an
                // Application object; otherwise the raw text is written as it stands. View state
                // is off, so the literal is not carried in the page's view state.
                if (!(Renderer is Control renderControl) || renderControl.Page.Application == null)
                {
                    parent.Controls.Add(new Literal {Text = ((PlainTextElement) QtiBuilder.QtiElement).Text, EnableViewState = false});
                }
                else
                {
                    parent.Controls.Add(new Literal { Text = renderControl.Page.Server.HtmlEncode(((PlainTextElement)QtiBuilder.QtiElement).Text), EnableViewState = false });
                }
                #endregion
            }
            else
            {
                #region Not supported type
                throw new NotSupportedException("Type not supported " + QtiBuilder.QtiElement.GetType());
                #endregion
            }
        }

        /// <summary>
        /// Dispatch compares the exact runtime class name, so a subclass of a listed interaction
        /// type under a different name reaches the default case. Each case wraps the interaction in
        /// its builder, with the current builder as parent, and lets that builder's generator add
        /// the controls.
        /// </summary>
        private void AddInteractionControlsToParent(Control parent, Abstract.Interaction interaction)
        {
            switch (interaction.GetType().Name)
            {
                case nameof(ChoiceInteraction):
                    var choiceBuilder = new ChoiceInteractionBuilder(QtiBuilder, (ChoiceInteraction)interaction, Renderer);
                    choiceBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                case nameof(ExtendedTextInteraction):
                    var extendedTextBuilder = new ExtendedTextInteractionBuilder(QtiBuilder, (ExtendedTextInteraction)interaction, Renderer);
                    extendedTextBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                case nameof(UploadInteraction):
                    var uploadBuilder = new UploadInteractionBuilder(QtiBuilder, (UploadInteraction)interaction, Renderer);
                    uploadBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                case nameof(LikertInteraction):
                    var likertBuilder = new LikertInteractionBuilder(QtiBuilder, (LikertInteraction) interaction, Renderer);
                    likertBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                case nameof(CustomChoiceInteraction):
                    var textMatchBuilder = new CustomChoiceInteractionBuilder(QtiBuilder, (CustomChoiceInteraction)interaction, Renderer);
                    textMatchBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                case nameof(DateTimeInteraction):
                    var dateTimeBuilder = new DateTimeInteractionBuilder(QtiBuilder, (DateTimeInteraction)interaction, Renderer);
                    dateTimeBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                case nameof(GroupInteraction):
                    var groupInteractionBuilder = new GroupInteractionBuilder(QtiBuilder, (GroupInteraction)interaction, Renderer);
                    groupInteractionBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                case nameof(GradeInteraction):
                    var gradeInteractionBuilder = new GradeInteractionBuilder(QtiBuilder, (GradeInteraction)interaction, Renderer);
                    gradeInteractionBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                case nameof(RichTextInteraction):
                    var richTextInteractionBuilder = new RichTextInteractionBuilder(QtiBuilder, (RichTextInteraction)interaction, Renderer);
                    richTextInteractionBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                case nameof(EmailInteraction):
                    var emailInteractionBuilder = new EmailInteractionBuilder(QtiBuilder, (EmailInteraction)interaction, Renderer);
                    emailInteractionBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                case nameof(NumericalInteraction):
                    var numericalInteractionBuilder = new NumericalInteractionBuilder(QtiBuilder, (NumericalInteraction)interaction, Renderer);
                    numericalInteractionBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                case nameof(SignatureInteraction):
                    var signatureInteractionBuilder = new SignatureInteractionBuilder(QtiBuilder, (SignatureInteraction)interaction, Renderer);
                    signatureInteractionBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                case nameof(PlacementInteraction):
                    var placementInteractionBuilder = new PlacementInteractionBuilder(QtiBuilder, (PlacementInteraction)interaction, Renderer);
                    placementInteractionBuilder.ControlGenerator.AddControlsToParent(parent);
                    break;

                default:
                    // Any interaction type not listed above stops rendering with a QtiException.
                    throw new QtiException("Not a valid interaction type.");
            }
        }


        #region ADD XHTML ELEMENT TO PARENT

        /// <summary>
        /// A node with no XML renders nothing. Text nodes become literals, encoded under the same
        /// rule as plain text elements. Other non-whitespace nodes become an image, a link or a
        /// generic tag.
        /// </summary>
        internal void AddXhtmlElementControlsToParent(Control parent, XhtmlElement xhtmlElement)
        {
            XmlNode xml = xhtmlElement.QtiXml;
            if (xml == null)
                return;
            if (xml.NodeType == XmlNodeType.Text)
            {
                #region Add plain text to parent
                if (!(Renderer is Control renderControl) || renderControl.Page.Application == null)
                {
                    parent.Controls.Add(new Literal { Text = xml.Value, EnableViewState = false });
                }
                else
                {
                    parent.Controls.Add(new Literal { Text = renderControl.Page.Server.HtmlEncode(xml.Value), EnableViewState = false });
                }
                #endregion
            }
            else if (xml.NodeType != XmlNodeType.Whitespace)
            {
                // The tag name is lowered before comparing, so "IMG" and "Img" also take the image
                // path.
                if (xml.Name.ToLower() == "img" )
                {
                    // A null result means there is no content package or no src attribute. In that
                    // case the img is emitted below as a plain tag with its attributes copied.
                    Control imageControl = ImageControl(xml, parent);
                    if (imageControl != null)
                    {
                        parent.Controls.Add(imageControl);
                        return;
                    }
                }
                else if (xml.Name.ToLower() == "object" )
                {
                    // An object node that is not an XmlElement renders nothing at all.
                    var x = xml as XmlElement;
                    if (x == null)
                        return;

                    // The type is lowered before the prefix test, so "Video/MP4" becomes
                    // "video/mp4" and counts as media.
                    string t = x.GetAttribute("type").ToLowerInvariant();
                    if ((x.HasAttribute("type")) &&
                        ((t.StartsWith("video/")) ||
                         (t.StartsWith("audio/"))))
                    {
                        // is this a audio or video file
                        Control ctrl = MediaControl(xhtmlElement, parent);
                        if (ctrl != null)
                        {
                            parent.Controls.Add(ctrl);
                        }
                        return;
                    }

                    // otherwise add a link
                    Control controlLink = LinkControl(xhtmlElement, parent);

                    if (controlLink != null)
                    {
                        parent.Controls.Add(controlLink);
                        return;
                    }
                }

                // An img or object not handled above, e.g. without a content package or without src/data,
                // is added as it stands.
                #region Add xhtml element

                var child = new HtmlGenericControlWithSelfClose(xml.Name) {EnableViewState = false};

                // The child is attached to the parent first; its attributes and nested content are
                // filled in afterwards.
                parent.Controls.Add(child);

                // Attributes are copied verbatim, so src or data values on this path are not
                // resolved against the package base path.
                if (xml.Attributes != null)
                    foreach (System.Xml.XmlAttribute xa in xml.Attributes)
                        child.Attributes[xa.Name] = xa.Value;

                // Each nested body element is rendered into the new tag through a fresh builder
                // that carries the same content package, which repeats this whole dispatch one
                // level down.
                foreach (Abstract.BodyElement pe in xhtmlElement.Children)
                {
                    var builder = new BodyElementBuilder(QtiBuilder, pe, Renderer, _contentPackage);
                    builder.ControlGenerator.AddControlsToParent(child);
                }


                #endregion

            }
            else
            {
                #region Not supported type
                // Reached only for nodes of type Whitespace, since every other node type is
                // handled above.
                throw new NotSupportedException("Type not supported ");
                #endregion
            }
        }

        /// <summary>
        /// Returns null unless a content package is set, the node is an XmlElement and it has a
        /// data attribute. Example: data "files/report.pdf" under base path "pkg" gives href
        /// "pkg/files/report.pdf" and the text "Click here to download report.pdf".
        /// </summary>
        private Control LinkControl(XhtmlElement xhtmlElement, Control parent)
        {
            if (xhtmlElement != null && _contentPackage != null)
            {
                // make sure it's an actual xml element
                if (xhtmlElement.QtiXml is XmlElement contentXml)
                {
                    // Get the data property
                    if (contentXml.HasAttribute("data"))
                    {
                        string hrefFile = contentXml.GetAttribute("data");
                        hrefFile = GetAbsoluteRelativeHref(parent, hrefFile);

                        string displayText = System.IO.Path.GetFileName(hrefFile);

                        var hyperLink = new HyperLink();
                        if (String.IsNullOrEmpty(Renderer.ResourcePreviewUrlFormat))
                        {
                            hyperLink.NavigateUrl = hrefFile;
                        }
                        else
                        {
                            // "&download=true" is appended to the format string before formatting.
                            // A format such as "~/Preview.aspx?file={0}" therefore yields
                            // "~/Preview.aspx?file=pkg/files/report.pdf&download=true" before
                            // client URL resolution.
                            hyperLink.NavigateUrl = hyperLink.ResolveClientUrl(String.Format(Renderer.ResourcePreviewUrlFormat + "&download=true", hrefFile));
                        }
                        hyperLink.Text = "Click here to download " + displayText;
                        hyperLink.Attributes.Add("Title", "Download " + displayText);
                        hyperLink.Target = "_blank";

                        return hyperLink;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same preconditions as LinkControl, but keyed on src. It also uses the preview format
        /// without the download flag.
        /// </summary>
        private Control ImageControl(XmlNode imgNode, Control parent)
        {
            if (imgNode != null && _contentPackage != null)
            {
                // make sure it's an actual xml element
                if (imgNode is XmlElement contentXml)
                {
                    // Get the link with the correct path
                    if (contentXml.HasAttribute("src"))
                    {
                        var img = new Image();
                        string hrefFile = contentXml.GetAttribute("src");

                        //set image src
                        hrefFile = GetAbsoluteRelativeHref(parent, hrefFile);

                        if (String.IsNullOrEmpty(Renderer.ResourcePreviewUrlFormat))
                        {
                            img.ImageUrl = hrefFile;
                        }
                        else
                        {
                            img.ImageUrl = img.ResolveClientUrl(String.Format(Renderer.ResourcePreviewUrlFormat, hrefFile));
                        }
                        // A missing alt attribute falls back to a single space rather than leaving
                        // the alt text unset.
                        img.AlternateText = contentXml.HasAttribute("alt") ? contentXml.GetAttribute("alt") : " ";

                        return img;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Audio and video objects get the same download link as any other object.
        /// </summary>
        private Control MediaControl(XhtmlElement xhtmlElement, Control Parent)
        {
            return LinkControl(xhtmlElement, Parent);
        }

        /// <summary>
        /// Looks up the enclosing AssessmentItem container from the parent. When one is found with
        /// a non-empty base path, the two parts are joined with "/": base "packages/abc" and
        /// "img/a.png" give "packages/abc/img/a.png". Otherwise the href is returned unchanged.
        /// </summary>
        private static string GetAbsoluteRelativeHref(Control parent, string relativeHref)
        {
            var href = relativeHref;

            // get the absolute href
            var aIc = AssessmentElementContainerControl.GetQtiElementContainerControl<AssessmentItem>(parent);
            if (aIc != null && !String.IsNullOrEmpty(aIc.PackageBaseHrefPath))
            {
                href = $"{aIc.PackageBaseHrefPath}/{relativeHref}";
            }
            return href;
        }
        #endregion ADD XHTML ELEMENT TO PARENT
    }
}
