/*
 * Provides an administration control for a single learning structure, which is loaded by the Guid
 * kept in StructureId. For a structure with a manifest, CreateChildControls builds a read-only
 * view panel and a hidden edit panel. For a structure without one, it builds only a title form.
 * Every button goes through ButtonClicked, which switches on CommandName. Update copies the posted
 * values back through FindControl in UpdateStructure, raises BeforeStructureSaved, saves, raises
 * StructureSaved and rebuilds the controls. The string control IDs given by the builder methods
 * must match the IDs that UpdateStructure and the validators look up. The view panel can also
 * produce a sample certificate PDF, filled in with a made-up user and the structure's current
 * certificate settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.XPath;
using SYNEMEX.ExternalInterfaces.Rewards;
using SYNEMEX.Library.Domain;
using SYNEMEX.Library.IoC;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    /// <summary>
    /// Every option property is kept in ViewState, so the settings survive postbacks. The loaded
    /// Structure is cached only in a field and is fetched again on each request. Title regex, field
    /// regex, links, description templates, Text, AddTitleControls and AddInnerControls come from
    /// AdminEditBase and are used here as given.
    /// </summary>
    [ToolboxData("<{0}:AdminEdit runat=\"server\" />")]
    [DefaultProperty("Text")]
    public class AdminEdit : AdminEditBase
    {
        /// <summary>
        /// These IDs are used in three places: by the TextBoxes in AddCertificateControls and
        /// AddAuthoriserControls, by the validators in AddEditControls, and by the FindControl
        /// lookups in UpdateStructure. Renaming one means changing it in all three places, or the
        /// value is silently no longer read back.
        /// </summary>
        protected static string FieldIdThisIsToCertify = "CertThisIsToCertifyText";
        protected static string FieldIdAuthoriserText = "AuthoriserText";
        protected static string FieldIdAccreditationText = "CertAccreditationText";
        protected static string FieldIdCertificateText = "txtCertificate";
        /// <summary>
        /// This is a const so that it can appear both in the DefaultValue attribute on VerifyLink
        /// and in the constructor, which writes it into ViewState.
        /// </summary>
        private const string DefaultVerifyLinkValue = "verify.aspx";

        #region Events

        /// <summary>
        /// Plain object instances used as keys into the control's Events handler list. Storage for
        /// a handler is only allocated once something subscribes.
        /// </summary>
        private static readonly object StructureSavedEvent = new object();
        private static readonly object BeforeStructureSavedEvent = new object();

        /// <summary>
        /// Raised by UpdateStructure only after CurrentStructure.Save() has returned, with the
        /// saved instance in the event args.
        /// </summary>
        public event EventHandler<VleEventArgs> StructureSaved
        {
            add { Events.AddHandler(StructureSavedEvent, value); }
            remove { Events.RemoveHandler(StructureSavedEvent, value); }
        }

        /// <summary>
        /// The entry in Events is null when no handler was ever added or all handlers were removed,
        /// so the null check lets the save path run with no subscribers.
        /// </summary>
        protected virtual void OnStructureSaved(VleEventArgs args)
        {
            EventHandler<VleEventArgs> handler = (EventHandler<VleEventArgs>) Events[StructureSavedEvent];
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Raised after every edited field has been copied onto CurrentStructure but before Save.
        /// The args carry that same instance, so any change a handler makes to it is included in
        /// the save that follows.
        /// </summary>
        public event EventHandler<VleEventArgs> BeforeStructureSaved
        {
            add { Events.AddHandler(BeforeStructureSavedEvent, value); }
            remove { Events.RemoveHandler(BeforeStructureSavedEvent, value); }
        }

        /// <summary>
        /// Same lookup as OnStructureSaved, but for the key of the event that fires before the
        /// save.
        /// </summary>
        protected virtual void OnBeforeStructureSaved(VleEventArgs args)
        {
            EventHandler<VleEventArgs> handler = (EventHandler<VleEventArgs>) Events[BeforeStructureSavedEvent];
            if (handler != null)
                handler(this, args);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The Guid of the structure being edited. It is kept in ViewState, so the page needs to
        /// set it only once, and CurrentStructure loads the record from it.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [Localizable(false)]
        [Description("The structure that you want to edit")]
        public Guid? StructureId
        {
            get { return (Guid) ViewState["StructureId"]; }
            set { ViewState["StructureId"] = value; }
        }

        /// <summary>
        /// Per-request cache behind CurrentStructure. It is not kept in ViewState, so every
        /// postback fetches the structure again with Structure.GetById.
        /// </summary>
        private Structure _currentStructure;

        /// <summary>
        /// Loads the structure on first access and then returns the same instance, so every builder
        /// and UpdateStructure work on one object. It stays null while StructureId is null.
        /// Changing StructureId after the first read does not reload the cache.
        /// </summary>
        private Structure CurrentStructure
        {
            get
            {
                if (_currentStructure == null)
                    if (StructureId != null)
                        _currentStructure = Structure.GetById(StructureId.Value);
                return _currentStructure;
            }
        }

        /// <summary>
        /// Base URL for the "Verify" command. ButtonClicked appends the structure id with "?" or
        /// "&amp;" before redirecting.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(DefaultVerifyLinkValue)]
        [Localizable(false)]
        [Description("Link to the verfiy page, defaults to 'verify.aspx'")]
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [UrlProperty("*.aspx")]
        public string VerifyLink
        {
            get { return (string) ViewState["VerifyLink"]; }
            set { ViewState["VerifyLink"] = value; }
        }

        /// <summary>
        /// Controls the learning log line in the view panel, the learning log editor inside the
        /// certificate section, and whether UpdateStructure reads chkLearningLog back at all.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(false)]
        [Description("Choose if the learning log controls show, defaults to true")]
        public bool ShowLearningLogControls
        {
            get { return (bool) ViewState["ShowLearningLogControls"]; }
            set { ViewState["ShowLearningLogControls"] = value; }
        }

        /// <summary>
        /// When true, the edit panel gets the accreditation logo upload and the view panel shows
        /// the logo. UpdateStructure reads the accreditation fields when either this flag or
        /// ShowCertificateControls is set.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(false)]
        [Localizable(false)]
        [Description("Choose if the accreditation controls show, defaults to false")]
        public bool ShowAccreditationControls
        {
            get { return (bool) ViewState["ShowAccreditationControls"]; }
            set { ViewState["ShowAccreditationControls"] = value; }
        }

        /// <summary>
        /// Gates the survey link text box and its view line. The view line only appears when
        /// CurrentStructure.HasSurveyLink is true.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(false)]
        [Localizable(false)]
        [Description("Choose if the survey link controls show, defaults to false")]
        public bool ShowSurveyLinkControls
        {
            get { return (bool) ViewState["ShowSurveyLinkControls"]; }
            set { ViewState["ShowSurveyLinkControls"] = value; }
        }

        /// <summary>
        /// Gates the hours and minutes drop-downs and their read-back in UpdateStructure. In the
        /// view panel, the duration reads "Not specified" when no duration is set.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(false)]
        [Localizable(false)]
        [Description("Choose if the estimated duration controls show, defaults to false")]
        public bool ShowEstimatedDurationControls
        {
            get { return (bool) ViewState["ShowEstimatedDurationControls"]; }
            set { ViewState["ShowEstimatedDurationControls"] = value; }
        }

        /// <summary>
        /// Gates the cost editor and its read-back. The view panel shows the cost only when it is
        /// non-zero.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(false)]
        [Description("Choose if the cost controls show, defaults to true")]
        public bool ShowCostControls
        {
            get { return (bool) ViewState["ShowCostControls"]; }
            set { ViewState["ShowCostControls"] = value; }
        }

        /// <summary>
        /// Gates the txtOrder editor. UpdateStructure reads it back into Ordinal under the same
        /// flag.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(false)]
        [Description("Choose if the order controls show, defaults to true")]
        public bool ShowOrderControls
        {
            get { return (bool) ViewState["ShowOrderControls"]; }
            set { ViewState["ShowOrderControls"] = value; }
        }

        /// <summary>
        /// Gates the chkEnableIos checkbox. UpdateStructure reads that checkbox without a null
        /// check whenever this flag is true, which relies on the checkbox being built under the
        /// same flag.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(false)]
        [Description("Choose if the enable on iOS controls show, defaults to false")]
        public bool ShowEnableOnIosControls
        {
            get { return (bool) ViewState["ShowEnableOnIosControls"]; }
            set { ViewState["ShowEnableOnIosControls"] = value; }
        }

        /// <summary>
        /// Gates the whole certificate section of the edit panel, and the certificate validators
        /// added next to the buttons. That section is also skipped when the structure has no
        /// Manifest.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(false)]
        [Description("Choose if the certificate controls show, defaults to true")]
        public bool ShowCertificateControls
        {
            get { return (bool) ViewState["ShowCertificateControls"]; }
            set { ViewState["ShowCertificateControls"] = value; }
        }

        /// <summary>
        /// The constructor never sets this key, so the getter reads the raw ViewState entry with
        /// "as bool?" and falls back to false when the entry is missing.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(false)]
        [Description("Choose if the authoriser name control is shown, defaults to false")]
        public bool ShowAuthoriserControls
        {
            get { return (bool) (ViewState["ShowAuthoriserControls"] as bool? ?? false); }
            set { ViewState["ShowAuthoriserControls"] = value; }
        }

        /// <summary>
        /// Uses the same null-to-false fallback as ShowAuthoriserControls, because the constructor
        /// leaves this key unset as well.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(false)]
        [Description("Choose if the signature image upload control is shown, defaults to false")]
        public bool ShowSignatureImageControls
        {
            get { return (bool) (ViewState["ShowSignatureImageControls"] as bool? ?? false); }
            set { ViewState["ShowSignatureImageControls"] = value; }
        }

        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(false)]
        [Description("Choose if the un-ready button, defaults to true")]
        public bool ShowUnReadyButton
        {
            get { return (bool) ViewState["ShowUnReadyButton"]; }
            set { ViewState["ShowUnReadyButton"] = value; }
        }

        /// <summary>
        /// Paths of the certificate background images. The first entry is the fallback whenever no
        /// background path is stored or the stored one is not in the list. Each entry becomes both
        /// a radio value and, without its first character, an img src.
        /// </summary>
        [Bindable(true)]
        [Category("Data")]
        [DefaultValue(true)]
        [Localizable(false)]
        [Description("A list collection of certificate background items - their name and their path")]
        public List<string> CertificateBackgroundItems
        {
            get { return (List<string>) ViewState["CertificateBackgroundItems"]; }
            set { ViewState["CertificateBackgroundItems"] = value; }
        }

        /// <summary>
        /// CSS class written on the list items for the short and long description in the view
        /// panel. When the value is null or empty, no class attribute is added.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(false)]
        [Description("Class for description in view panel")]
        public string DescriptionClass
        {
            get { return (string) ViewState["DescriptionClass"]; }
            set { ViewState["DescriptionClass"] = value; }
        }

        #endregion

        /// <summary>
        /// These flags are set while AddEditControls builds the certificate and authoriser fields.
        /// Validators aimed at those field IDs are added only after the matching TextBoxes have
        /// been created, so no validator points at an ID that is missing from the tree.
        /// </summary>
        protected bool EnableCertificateValidators = false;
        protected bool EnableAuthoriserValidators = false;

        /// <summary>
        /// Writes the defaults into ViewState when the control is constructed. Attribute values
        /// from page markup are applied afterwards and replace them. The authoriser and signature
        /// flags are left unset and rely on their getters' false fallback.
        /// </summary>
        public AdminEdit()
        {
            VerifyLink = DefaultVerifyLinkValue;
            ShowLearningLogControls = true;
            ShowAccreditationControls = false;
            ShowCostControls = true;
            ShowSurveyLinkControls = false;
            ShowEstimatedDurationControls = false;
            ShowCertificateControls = true;
            ShowUnReadyButton = false;
            ShowOrderControls = true;
            ShowEnableOnIosControls = false;
        }

        /// <summary>
        /// Clears and rebuilds the child tree. A structure with no manifest gets only the title
        /// editor and nothing else. Otherwise both panels are always built, the view panel visible
        /// and the edit panel hidden, so FindControl can reach the edit fields on the postback that
        /// submits them.
        /// </summary>
        protected override void CreateChildControls()
        {
            Controls.Clear();

            if (!CurrentStructure.HasManifest)
            {
                AddEditParentControls(Controls);
                return;
            }
            
            AddViewControls(Controls);
            AddEditControls(Controls);
        }

        /// <summary>
        /// Turns each background path into a radio item. The item text is an img tag and the item
        /// value is the untouched path. For example, "~/img/bg1.jpg" gives src and alt
        /// "/img/bg1.jpg", title "bg1.jpg" and value "~/img/bg1.jpg".
        /// </summary>
        protected ListItemCollection ParseToListItems(List<string> items)
        {
            ListItemCollection listItems = new ListItemCollection();
            string fileName;

            foreach (var s in items)
            {
                // LastIndexOf returns -1 when there is no slash, and adding 1 turns that into 0,
                // so a bare name such as "bg.jpg" is kept whole as the title.
                fileName = s.Substring(s.LastIndexOf('/') + 1);
                listItems.Add(new ListItem(
                    String.Format(
                        "<img height='150' width='200' src='{0}' alt='{0}' title='{1}' style='border: 1px solid #ccc; margin: 5px;'",
                        s.Substring(1), fileName), s));
            }

            return listItems;
        }

        /// <summary>
        /// Builds the hidden edit panel. Title, descriptions and thumbnail always appear. The other
        /// sections follow their Show flags in a fixed order, then any inner controls, then the
        /// validators and the Update and Cancel buttons.
        /// </summary>
        private void AddEditControls(ControlCollection controls)
        {
            Panel panel = new Panel {ID = "pnlEdit", Visible = false};
            controls.Add(panel);

            // All field sections are added as list items to this one ordered list. The buttons are
            // added to a separate paragraph after it.
            HtmlGenericControl ol = panel.Controls.TextEntryOrderedList();

            AddTitleControls(ol.Controls, "txtName", CurrentStructure.Name);
            AddShortDescriptionControls(ol.Controls, CurrentStructure.ShortDescription);
            AddDescriptionControls(ol.Controls, CurrentStructure.Description);
            AddThumbnailControls(ol.Controls, CurrentStructure.ThumbnailTag);

            if (ShowOrderControls)
                AddOrderControls(ol.Controls, CurrentStructure.Ordinal);

            if (ShowAccreditationControls)
                AddAccreditationControls(ol.Controls, CurrentStructure.AccreditationText, CurrentStructure.AccreditationLogoTag);

            if (ShowCostControls)
                AddCostControls(ol.Controls, CurrentStructure.Cost);

            if (ShowEstimatedDurationControls)
                AddEstimatedDurationControls(ol.Controls, CurrentStructure.EstimatedDuration);

            if (ShowSurveyLinkControls)
                AddSurveyLinkControls(ol.Controls, CurrentStructure.SurveyLink);

            if (ShowEnableOnIosControls)
                AddEnableIosControls(ol.Controls, CurrentStructure.EnableIos);

            // The certificate block is only built when a Manifest exists, because
            // AddCertificateControls reads masteryscore elements from it.
            if (CurrentStructure.Manifest != null)
            {
                if (ShowCertificateControls)
                {
                    AddCertificateControls(ol.Controls, CurrentStructure);
                    // Setting the flag here, before the validator block further down, is what lets
                    // that block add validators for the certificate text fields that were just
                    // created.
                    EnableCertificateValidators = true;
                    if (ShowAuthoriserControls)
                    {
                        EnableAuthoriserValidators = true;
                        AddAuthoriserControls(ol.Controls, CurrentStructure);
                    }
                    AddCertificateBackgroundSelectorControls(ol.Controls, CurrentStructure.CertificateBackgroundPath);
                    if (ShowSignatureImageControls)
                        AddSignatureImageControls(ol.Controls, CurrentStructure.SignatureImageTag);

                    if (ShowLearningLogControls)
                        AddLearningLogControls(ol.Controls, CurrentStructure.UpdatesLearningLog,
                                               CurrentStructure.LearningLogText);
                }
            }


            // Items from AddInnerControls go into the same list, after the certificate section and
            // before the buttons paragraph.
            AddInnerControls(ol.Controls);

            HtmlGenericControl buttons = panel.Controls.CreateButtonParagraph();


            // Both buttons share this one delegate, and ButtonClicked picks the action from the
            // CommandName.
            CommandEventHandler commandEventHandler = ButtonClicked;

            // Checks the title box against TitleValidationRegex. It targets "txtName", the ID that
            // AddTitleControls was given a few lines above.
            RegularExpressionValidator revTitleEdit = new RegularExpressionValidator
            {
                ValidationExpression = TitleValidationRegex,
                ControlToValidate = "txtName",
                CssClass = "error",
                ID = "revTitleEdit",
                Display = ValidatorDisplay.Dynamic,
                Text = "'Title' field: " + FieldValidatorWarningMessage
            };
            buttons.Controls.Add(revTitleEdit);
            buttons.Controls.AddLineBreak();

            // The certificate fields already have red validators next to them. These extra ones
            // sit beside the buttons and name the field in their message, so the error is also
            // shown near the Update button.
            if (ShowCertificateControls && EnableCertificateValidators)
            {
                RegularExpressionValidator revTIT = new RegularExpressionValidator
                                                        {
                                                            ValidationExpression = FieldValidationRegex,
                                                            Text = "'This is to certify' field: " + FieldValidatorWarningMessage,
                                                            CssClass = "error",
                                                            Display = ValidatorDisplay.Dynamic,
                                                            ControlToValidate = FieldIdThisIsToCertify
                                                        };
                RegularExpressionValidator revAT = new RegularExpressionValidator
                                                       {
                                                           ValidationExpression = FieldValidationRegex,
                                                           Text = "'Accreditation' field: " + FieldValidatorWarningMessage,
                                                           CssClass = "error",
                                                           Display = ValidatorDisplay.Dynamic,
                                                           ControlToValidate = FieldIdAccreditationText,
                                                       };
                RegularExpressionValidator revSCT = new RegularExpressionValidator
                                                        {
                                                            ValidationExpression = FieldValidationRegex,
                                                            Text = "'Successfully completed' field: " + FieldValidatorWarningMessage,
                                                            CssClass = "error",
                                                            Display = ValidatorDisplay.Dynamic,
                                                            ControlToValidate = FieldIdCertificateText
                                                        };
                buttons.Controls.Add(revTIT);
                buttons.Controls.AddLineBreak();
                buttons.Controls.Add(revAT);
                buttons.Controls.AddLineBreak();
                buttons.Controls.Add(revSCT);
                buttons.Controls.AddLineBreak();

                // The authoriser validator is added only when AddAuthoriserControls actually ran,
                // which also requires ShowAuthoriserControls.
                if (EnableAuthoriserValidators)
                {
                    RegularExpressionValidator revAN = new RegularExpressionValidator
                                                           {
                                                               ValidationExpression = FieldValidationRegex,
                                                               Text = "'Authoriser name' field: " + FieldValidatorWarningMessage,
                                                               CssClass = "error",
                                                               Display = ValidatorDisplay.Dynamic,
                                                               ControlToValidate = FieldIdAuthoriserText
                                                           };
                    buttons.Controls.Add(revAN);
                    buttons.Controls.AddLineBreak();
                }
            }

            // IDs are assigned after AddButton returns. The stable IDs let the buttons be found on
            // postback.
            Button btnUpdate = buttons.Controls.AddButton("Update", "Update", commandEventHandler, true);
            btnUpdate.ID = "btnUpdate";

            Button btnCancel = buttons.Controls.AddButton("Cancel", "Cancel", commandEventHandler, false);
            btnCancel.ID = "btnCancel";

            buttons.Controls.AddLineBreak();
        }

        /// <summary>
        /// Builds the radio list of background images. Nothing is added when
        /// CertificateBackgroundItems is null or empty. The stored path is pre-selected when it
        /// matches an item.
        /// </summary>
        private void AddCertificateBackgroundSelectorControls(ControlCollection controls, string pathSelected)
        {
            if (CertificateBackgroundItems != null)
            {
                ListItemCollection items = ParseToListItems(CertificateBackgroundItems);
                if (items.Count > 0)
                {
                    HtmlGenericControl label = new HtmlGenericControl("li");
                    controls.Add(label);

                    Label labelOnSignatureImage = new Label
                                                      {
                                                          AssociatedControlID = "rblCertificateBackground",
                                                          Text = "Select the background for the certificate."
                                                      };
                    RadioButtonList rblSelectCertificateImage = new RadioButtonList
                                                                    {
                                                                        ID = "rblCertificateBackground",
                                                                        RepeatLayout = RepeatLayout.Flow,
                                                                        RepeatDirection = RepeatDirection.Horizontal
                                                                    };

                    // The ListItemCollection is enumerated as plain objects, so each entry is
                    // null-checked and cast back to ListItem before being added.
                    foreach (object example in items)
                    {
                        if (example != null)
                            rblSelectCertificateImage.Items.Add(example as ListItem);
                    }
                    rblSelectCertificateImage.DataBind();

                    // use the first item if the config option hasn't been set 
                    if (String.IsNullOrEmpty(pathSelected) || rblSelectCertificateImage.Items.FindByValue(pathSelected) == null)
                        pathSelected = CertificateBackgroundItems[0];

                    // Each item's value is the raw list string, so CertificateBackgroundItems[0]
                    // is always a valid value. Setting SelectedValue therefore never misses here.
                    // For example, a stored "x.jpg" that is not in the list falls back to the
                    // first entry.
                    rblSelectCertificateImage.SelectedValue = pathSelected;

                    label.Controls.Add(labelOnSignatureImage);
                    label.Controls.AddLineBreak();
                    label.Controls.Add(rblSelectCertificateImage);
                    label.Controls.AddLineBreak();
                }
            }
        }

        /// <summary>
        /// Builds the signature image editor. When an image is stored, its markup tag is written
        /// through a Literal as-is, followed by a remove checkbox. The upload box is always
        /// present.
        /// </summary>
        private void AddSignatureImageControls(ControlCollection controls, string data)
        {
            HtmlGenericControl label = new HtmlGenericControl("li");
            controls.Add(label);

            Label labelOnSignatureImage = new Label
                                              {
                                                  AssociatedControlID = "uplSignature",
                                                  Text = "Signature Image: must be in jpeg format and should be no more than 265px high"
                                              };

            label.Controls.Add(labelOnSignatureImage);
            label.Controls.AddLineBreak();

            if (!String.IsNullOrEmpty(data))
            {
                Literal text = new Literal {Text = data};
                label.Controls.Add(text);

                CheckBox chkRemoveSignature = new CheckBox
                                                  {
                                                      ID = "chkRemoveSignature",
                                                      Text = "Remove signature image"
                                                  };
                label.Controls.Add(chkRemoveSignature);
                label.Controls.AddLineBreak();
            }

            FileUpload upload = new FileUpload
                                    {
                                        ID = "uplSignature",
                                        ToolTip = "Signature Image"
                                    };

            RegularExpressionValidator fileUploadValidation = new RegularExpressionValidator();
            // The pattern accepts names ending in .jpg or .jpeg, written all in lower case or all
            // in upper case. For example "sig.JPEG" passes, while "sig.png" and "sig.Jpg" are
            // rejected.
            fileUploadValidation.ValidationExpression = "(.*?)\\.(jpg|jpeg|JPG|JPEG)$";
            fileUploadValidation.Text = "Please upload a file in jpeg format";
            fileUploadValidation.ControlToValidate = upload.UniqueID;

            label.Controls.Add(upload);
            label.Controls.Add(fileUploadValidation);

            label.Controls.AddInstructions("Upload a signature image to be displayed on the certificate");
        }

        /// <summary>
        /// Builds the authoriser name field. MaxLength caps browser input at 60 characters, and the
        /// regex validator applies FieldValidationRegex to the same box.
        /// </summary>
        private void AddAuthoriserControls(ControlCollection controls, Structure s)
        {
            HtmlGenericControl label = new HtmlGenericControl("li");
            controls.Add(label);

            Label authoriserLabel = new Label
                                        {
                                            AssociatedControlID = FieldIdAuthoriserText,
                                            Text = "Name and title of certificate authoriser  (maximum 60 characters)"
                                        };
            label.Controls.Add(authoriserLabel);
            label.Controls.AddLineBreak();

            TextBox certAuthorisedName = new TextBox
                                             {
                                                 ID = FieldIdAuthoriserText,
                                                 Columns = 100,
                                                 ToolTip = "Name and title of authoriser to be displayed on Certificate",
                                                 Text =
                                                     string.IsNullOrEmpty(s.AuthoriserName) ? "" : s.AuthoriserName,
                                                 MaxLength = 60
                                             };

            RegularExpressionValidator fieldValidator = new RegularExpressionValidator
                                                            {
                                                                ValidationExpression = FieldValidationRegex,
                                                                Text = FieldValidatorWarningMessage,
                                                                ControlToValidate = certAuthorisedName.ID,
                                                                ForeColor = Color.Red,
                                                            };
            label.Controls.Add(certAuthorisedName);
            label.Controls.AddLineBreak();

            label.Controls.Add(fieldValidator);
            label.Controls.AddLineBreak();
        }

        /// <summary>
        /// Builds the learning log editor. The checkbox starts from the stored flag, and the text
        /// box falls back to a stock sentence when no text is stored. UpdateStructure keeps the
        /// text only when the box is ticked.
        /// </summary>
        private static void AddLearningLogControls(ControlCollection controls, bool show, string data)
        {
            HtmlGenericControl label = new HtmlGenericControl("li");
            controls.Add(label);

            Label labelOnCheckBox = new Label { AssociatedControlID = "chkLearningLog", Text = "<strong>Learning Log</strong>" };
            label.Controls.Add(labelOnCheckBox);
            label.Controls.AddLineBreak();

            CheckBox completeLearningLog = new CheckBox
                                               {
                                                   ID = "chkLearningLog",
                                                   Text =
                                                       "Completing this course updates the user's learning log. You may change the text to be entered into the learning log below.",
                                                   CssClass = "certificate",
                                                   Checked = show
                                               };
            label.Controls.Add(completeLearningLog);
            label.Controls.AddLineBreak();

            TextBox learningLogText = new TextBox
                                          {
                                              ID = "txtLearningLog",
                                              CssClass = "certificateText",
                                              Columns = 100,
                                              Text = string.IsNullOrEmpty(data) ? "Successfully completed the e-learning course"
                                                         : data
                                          };
            label.Controls.Add(learningLogText);

            label.Controls.AddInstructions("Does this e-learning update the user's learning log on completion?");
        }

        /// <summary>
        /// Builds the certificate options and texts inside one list item. Every checkbox ID and the
        /// FieldId* text boxes are read back by name in UpdateStructure. Each text box gets an
        /// adjacent validator that uses FieldValidationRegex.
        /// </summary>
        private static void AddCertificateControls(ControlCollection controls, Structure s)
        {
            HtmlGenericControl label = new HtmlGenericControl("li");
            controls.Add(label);

            Label labelOnCheckBox = new Label { AssociatedControlID = "chkCertificateCompletion", Text = "<strong>Certificate</strong>" };
            label.Controls.Add(labelOnCheckBox);
            label.Controls.AddLineBreak();

            CheckBox completeCertificate = new CheckBox
                                               {
                                                   ID = "chkCertificateCompletion",
                                                   Text =
                                                       "Completing this course gives the user a certificate.",
                                                   CssClass = "certificate",
                                                   Checked = s.CertificateCompletion
                                               };
            label.Controls.Add(completeCertificate);
            label.Controls.AddLineBreak();

            CheckBox cbCertThisIsToCertifyText = new CheckBox
                                                     {
                                                         ID = "chkThisIsToCertifyText",
                                                         Text =
                                                             "Display 'This is to certify that' text. (Text can be changed below.)",
                                                         Checked = s.ThisIsToCertifyCheck
                                                     };
            label.Controls.Add(cbCertThisIsToCertifyText);
            label.Controls.AddLineBreak();

            Label labelStudentNumber = new Label
                                           {
                                               AssociatedControlID = FieldIdThisIsToCertify,
                                               Text = "'This is to certify that' text (maximum 60 characters)."
                                           };
            label.Controls.Add(labelStudentNumber);
            label.Controls.AddLineBreak();

            // When no text is stored, the box shows the default phrase, so saving without editing
            // stores that phrase.
            TextBox ttbCertThisIsToCertifyText = new TextBox
                                                     {
                                                         ID = FieldIdThisIsToCertify,
                                                         Columns = 100,
                                                         ToolTip =
                                                             "'This is to certify that' text (maximum 60 characters)",
                                                         Text =
                                                             String.IsNullOrEmpty(s.ThisIsToCertifyText)
                                                                 ? "This is to certify that"
                                                                 : s.ThisIsToCertifyText,
                                                         MaxLength = 60
                                                     };

            RegularExpressionValidator fieldValidator = new RegularExpressionValidator
                                                            {
                                                                ValidationExpression = FieldValidationRegex,
                                                                Text = FieldValidatorWarningMessage,
                                                                ControlToValidate =
                                                                    ttbCertThisIsToCertifyText.ID,
                                                                ForeColor = Color.Red,
                                                            };
            label.Controls.Add(ttbCertThisIsToCertifyText);
            label.Controls.AddLineBreak();

            label.Controls.Add(fieldValidator);
            label.Controls.AddLineBreak();

            CheckBox chkAccreditationText = new CheckBox
                                                {
                                                    ID = "chkAccreditationText",
                                                    Text =
                                                        "Display Accreditation text. (Text can be changed below.)",
                                                    Checked = s.AccreditationCheck
                                                };
            label.Controls.Add(chkAccreditationText);
            label.Controls.AddLineBreak();


            Label labelCertificateAccreditation = new Label
                                                      {
                                                          AssociatedControlID = FieldIdAccreditationText,
                                                          Text = "Certificate Accreditation Text (maximum 140 characters)"
                                                      };
            label.Controls.Add(labelCertificateAccreditation);
            label.Controls.AddLineBreak();

            // The accreditation text allows up to 140 characters, more than the 60 allowed for the
            // other certificate texts. A default sentence fills the box when nothing is stored.
            TextBox ttbCertAccreditationText = new TextBox
                                                   {
                                                       ID = FieldIdAccreditationText,
                                                       Columns = 100,
                                                       ToolTip =
                                                           "Provider Accreditation text to be displayed on Certificate",
                                                       Text =
                                                           string.IsNullOrEmpty(s.AccreditationText)
                                                               ? "Provider Approved by The Board Of Registered Nursing."
                                                               : s.AccreditationText,
                                                       MaxLength = 140
                                                   };
            RegularExpressionValidator fieldValidator2 = new RegularExpressionValidator
                                                             {
                                                                 ValidationExpression = FieldValidationRegex,
                                                                 Text = FieldValidatorWarningMessage,
                                                                 ControlToValidate = ttbCertAccreditationText.ID,
                                                                 ForeColor = Color.Red,
                                                             };
            label.Controls.Add(ttbCertAccreditationText);
            label.Controls.AddLineBreak();

            label.Controls.Add(fieldValidator2);
            label.Controls.AddLineBreak();

            CheckBox cbCertificatePrintOrgName = new CheckBox
                                                     {
                                                         ID = "chkCertificatePrintOrgName",
                                                         Text = "Display Students Organisation Name on Certificate.",
                                                         CssClass = "certificate",
                                                         Checked = s.CertificateShowOrgName
                                                     };
            label.Controls.Add(cbCertificatePrintOrgName);
            label.Controls.AddLineBreak();

            CheckBox cbCertificatePrintStudentNumber = new CheckBox
                                                           {
                                                               ID = "chkCertificatePrintStudentNumber",
                                                               Text = "Display Students Number on Certificate.",
                                                               CssClass = "certificate",
                                                               Checked = s.CertificateShowStudentNumber
                                                           };
            label.Controls.Add(cbCertificatePrintStudentNumber);
            label.Controls.AddLineBreak();

            CheckBox cbCertificateOnMastery = new CheckBox
                                                  {
                                                      ID = "chkCertificateMastery",
                                                      Text = "Achieving the mastery score for this course gives the user a certificate.",
                                                      CssClass = "certificate",
                                                      Checked = s.CertificateMastery,
                                                  };
            label.Controls.Add(cbCertificateOnMastery);

            // Searches the whole manifest for masteryscore elements in the adlcp namespace; false
            // excludes the starting node. When none are found, the mastery checkbox is disabled
            // and a help note explains why.
            XPathNavigator nav = s.Manifest.CreateNavigator();
            XPathNodeIterator iterator = nav.SelectDescendants("masteryscore", "http://www.adlnet.org/xsd/adlcp_rootv1p2", false);
            if (iterator.Count == 0)
            {
                cbCertificateOnMastery.Enabled = false;
                AddCertificateHelpControls(label.Controls);
            }


            label.Controls.AddLineBreak();

            Label labelOnSCT = new Label
                                   {
                                       AssociatedControlID = FieldIdCertificateText,
                                       Text = "You may change the text on the certificate below."
                                   };
            label.Controls.Add(labelOnSCT);
            label.Controls.AddLineBreak();

            // The certificate body text. UpdateStructure stores it only when completion or mastery
            // certificates are switched on.
            TextBox certificateText = new TextBox
                                          {
                                              ID = FieldIdCertificateText,
                                              CssClass = "certificateText",
                                              Columns = 100,
                                              Text =
                                                  String.IsNullOrEmpty(s.CertificateText)
                                                      ? "Successfully completed the e-learning course"
                                                      : s.CertificateText
                                          };
            RegularExpressionValidator fieldValidator3 = new RegularExpressionValidator
                                                             {
                                                                 ValidationExpression = FieldValidationRegex,
                                                                 Text = FieldValidatorWarningMessage,
                                                                 ControlToValidate = certificateText.ID,
                                                                 ForeColor = Color.Red
                                                             };
            label.Controls.Add(certificateText);
            label.Controls.AddLineBreak();

            label.Controls.Add(fieldValidator3);
            label.Controls.AddLineBreak();

            label.Controls.AddInstructions("Does this e-learning show a certificate on completion?");

        }

        /// <summary>
        /// Adds the plain text note shown next to the disabled mastery checkbox. A line break is
        /// written first so the note starts on its own line.
        /// </summary>
        private static void AddCertificateHelpControls(ControlCollection controls)
        {
            controls.AddLineBreak();

            Literal label = new Literal();
            controls.Add(label);

            label.Text =
                "To add a certificate for achieving the mastery score you must first make sure you have a mastery score set!";
        }

        /// <summary>
        /// Builds the cost editor. "F" prints the decimal with two places in the current culture,
        /// for example 12.5 as "12.50". The CompareValidator only checks that the text is a
        /// currency value. UpdateStructure then uses decimal.TryParse and leaves the cost unchanged
        /// if parsing fails.
        /// </summary>
        private static void AddCostControls(ControlCollection controls, decimal data)
        {
            HtmlGenericControl label = new HtmlGenericControl("li");
            controls.Add(label);

            Label labelOnTextBox = new Label { AssociatedControlID = "txtCost", Text = "Cost" };
            label.Controls.Add(labelOnTextBox);
            label.Controls.AddLineBreak();

            TextBox name = new TextBox { ID = "txtCost", Text = data.ToString("F"), ToolTip = "Cost" };

            label.Controls.Add(name);

            CompareValidator comparer = new CompareValidator
                                            {
                                                ErrorMessage = "Please enter a valid cost",
                                                ControlToValidate = "txtCost",
                                                Type = ValidationDataType.Currency,
                                                Operator = ValidationCompareOperator.DataTypeCheck,
                                                CssClass = "error",
                                                Display = ValidatorDisplay.Dynamic
                                            };

            label.Controls.Add(comparer);

            label.Controls.AddInstructions("Edit the cost of a years access to this e-learning");
        }

        /// <summary>
        /// Builds the ordinal editor. The CompareValidator requires an integer, and UpdateStructure
        /// writes Ordinal only when int.TryParse succeeds.
        /// </summary>
        private static void AddOrderControls(ControlCollection controls, decimal data)
        {
            HtmlGenericControl label = new HtmlGenericControl("li");
            controls.Add(label);

            Label labelOnTextBox = new Label { AssociatedControlID = "txtOrder", Text = "Order" };
            label.Controls.Add(labelOnTextBox);
            label.Controls.AddLineBreak();

            TextBox name = new TextBox { ID = "txtOrder", Text = data.ToString(), ToolTip = "Order" };
            label.Controls.Add(name);

            CompareValidator comparer = new CompareValidator
                                            {
                                                ErrorMessage = "Please enter a valid order",
                                                ControlToValidate = "txtOrder",
                                                Type = ValidationDataType.Integer,
                                                Operator = ValidationCompareOperator.DataTypeCheck,
                                                CssClass = "error",
                                                Display = ValidatorDisplay.Dynamic
                                            };

            label.Controls.Add(comparer);

            label.Controls.AddInstructions("Edit the order this learning is shown in lists.");
        }

        /// <summary>
        /// Builds the single device checkbox, pre-ticked from EnableIos. Its tooltip explains when
        /// to tick it.
        /// </summary>
        private static void AddEnableIosControls(ControlCollection controls, bool checkValue)
        {
            HtmlGenericControl label = new HtmlGenericControl("li");
            controls.Add(label);

            Label labelOnCheckBox = new Label { AssociatedControlID = "chkEnableIos", Text = "<strong>Device compatibility</strong>" };
            label.Controls.Add(labelOnCheckBox);
            label.Controls.AddLineBreak();

            CheckBox name = new CheckBox
            {
                ID = "chkEnableIos",
                Text = "Enable this learning to be displayed on iOS devices",
                Checked = checkValue,
                ToolTip = "iOS devices are portable products made by Apple such as iPads, iPhones and iPods.\r\n\r\nThey do not play content made with Flash.  \r\n\r\nIf this learning does not contain any Flash content, then check this box to enable it to be played on these devices,\r\notherwise leave it unchecked"
            };

            label.Controls.Add(name);
            label.Controls.AddLineBreak();

        }

        /// <summary>
        /// Builds the hours list (0 to 100) and the minutes list (00, 15, 30, 45). A stored
        /// duration is pre-selected with days folded into hours, so 1 day 2 h 30 min selects "26"
        /// and "30". Durations saved by this form always match an item.
        /// </summary>
        private static void AddEstimatedDurationControls(ControlCollection controls, TimeSpan? estimatedDuration)
        {
            HtmlGenericControl label = new HtmlGenericControl("li");
            controls.Add(label);

            label.Controls.Add(new Label {AssociatedControlID = "ddlDurationHours", Text = "Estimated duration"});
            label.Controls.AddLineBreak();

            label.Controls.Add(new Label {AssociatedControlID = "ddlDurationHours", Text = "Hours:"});

            DropDownList ddlDurationHours = new DropDownList {ID = "ddlDurationHours"};
            label.Controls.Add(ddlDurationHours);
            ddlDurationHours.Items.Clear();

            for (int i = 0; i < 101; i++)
                ddlDurationHours.Items.Add(i.ToString("D"));

            label.Controls.Add(new Label {AssociatedControlID = "ddlDurationMins", Text = "Minutes:"});

            DropDownList ddlDurationMins = new DropDownList {ID = "ddlDurationMins"};
            label.Controls.Add(ddlDurationMins);
            ddlDurationMins.Items.Clear();
            ddlDurationMins.Items.Add(0.ToString("D2"));
            ddlDurationMins.Items.Add(15.ToString("D2"));
            ddlDurationMins.Items.Add(30.ToString("D2"));
            ddlDurationMins.Items.Add(45.ToString("D2"));

            if (estimatedDuration != null)
            {
                ddlDurationHours.SelectedValue = ((estimatedDuration.Value.Days * 24) + estimatedDuration.Value.Hours).ToString("D");
                ddlDurationMins.SelectedValue = estimatedDuration.Value.Minutes.ToString("D2");
            }
        }

        /// <summary>
        /// The survey link box starts from the stored link. The view panel HTML-encodes it, while
        /// here the TextBox handles the encoding itself.
        /// </summary>
        private static void AddSurveyLinkControls(ControlCollection controls, string data)
        {
            HtmlGenericControl label = new HtmlGenericControl("li");
            controls.Add(label);

            Label labelOnTextBox = new Label { AssociatedControlID = "txtSurveyLink", Text = "Survey link" };
            label.Controls.Add(labelOnTextBox);
            label.Controls.AddLineBreak();

            TextBox name = new TextBox { ID = "txtSurveyLink", Text = data, ToolTip = "Survey link" };

            label.Controls.Add(name);
        }

        /// <summary>
        /// Builds the read-only panel. The title, accreditation text and survey link are
        /// HTML-encoded. Descriptions and image tags are written as markup. A certificate line with
        /// a sample link and background preview is added when a certificate is enabled. The Edit
        /// and files buttons follow.
        /// </summary>
        private void AddViewControls(ControlCollection controls)
        {
            CommandEventHandler commandEventHandler = ButtonClicked;

            Panel panel = new Panel {ID = "pnlView", CssClass = "view"};
            controls.Add(panel);

            // Text from the base class goes in as raw inner HTML of a paragraph, and only when it
            // is not the empty string.
            if (Text != string.Empty)
            {
                HtmlGenericControl p = new HtmlGenericControl("p");
                p.InnerHtml = Text;
                panel.Controls.Add(p);
            }

            HtmlGenericControl ul = new HtmlGenericControl("ul");
            panel.Controls.Add(ul);

            AddListItemLabelAndText(ul.Controls, "Title", HttpUtility.HtmlEncode(CurrentStructure.Name));

            if (!string.IsNullOrEmpty(CurrentStructure.ShortDescription))
                AddListItemLabelAndText(ul.Controls, "Short Description", CurrentStructure.ShortDescription, DescriptionClass);

            if (!String.IsNullOrEmpty(CurrentStructure.Description))
                AddListItemLabelAndText(ul.Controls, "Description", CurrentStructure.Description, DescriptionClass);

            if (CurrentStructure.Thumbnail != null)
                AddListItemLabelAndText(ul.Controls, "Thumbnail", CurrentStructure.ThumbnailTag);

            if (ShowAccreditationControls && CurrentStructure.AccreditationLogo != null)
                AddListItemLabelAndText(ul.Controls, "Accreditation", CurrentStructure.AccreditationLogoTag);

            // Always added, even when no accreditation text is stored. In that case the item shows
            // only its label.
            AddListItemLabelAndText(ul.Controls, "Accreditation Text", HttpUtility.HtmlEncode(CurrentStructure.AccreditationText));
           

            // Shows the cost in currency format for the current culture, skipping zero. For
            // example, 12.5 might show as "£12.50" under an en-GB culture.
            if (ShowCostControls)
                if (CurrentStructure.Cost != 0) AddListItemLabelAndText(ul.Controls, "Cost", CurrentStructure.Cost.ToString("C"));

            if (ShowEstimatedDurationControls)
                AddEstimatedDurationListItemLabelAndText(ul);

            if (ShowSurveyLinkControls)
                if (CurrentStructure.HasSurveyLink) AddListItemLabelAndText(ul.Controls, "Survey link", HttpUtility.HtmlEncode(CurrentStructure.SurveyLink));

            // The certificate line appears when either the completion or the mastery certificate
            // is enabled.
            if (CurrentStructure.CertificateCompletion || CurrentStructure.CertificateMastery)
            {
                HtmlGenericControl certificateOptions = new HtmlGenericControl("li");
                ul.Controls.Add(certificateOptions);

                Label LabelForCertificateOptions = new Label {Text = "<strong>Certificate</strong>"};
                certificateOptions.Controls.Add(LabelForCertificateOptions);

                LinkButton previewCertificateButton = new LinkButton
                                                          {
                                                              Text = "view sample",
                                                              CommandName = "ViewCertificate",
                                                              CssClass = "download"
                                                          };
                // "view sample" raises the ViewCertificate command, and ButtonClicked turns that
                // into a call to CreateCertificatePdf.
                previewCertificateButton.Command += ButtonClicked;

                certificateOptions.Controls.Add(previewCertificateButton);
                certificateOptions.Controls.AddLineBreak();
                certificateOptions.Controls.AddLineBreak();

                if (CertificateBackgroundItems != null)
                {
                    if (CertificateBackgroundItems.Count > 0)
                    {
                        // Uses the stored background path, or the first configured item when none
                        // is stored. Unlike ParseToListItems, the full path goes to ImageUrl,
                        // which the Image control resolves itself.
                        string backgroundPath = CurrentStructure.CertificateBackgroundPath;

                        //store the filename before use as the default value if necessary
                        string fileName = backgroundPath;
                        if (String.IsNullOrEmpty(backgroundPath))
                            backgroundPath = CertificateBackgroundItems[0];
                        // The tooltip names just the file. For example, "~/img/bg2.jpg" gives
                        // "bg2.jpg".
                        fileName = backgroundPath.Substring(backgroundPath.LastIndexOf('/') + 1);

                        System.Web.UI.WebControls.Image certificateBackgroundImage = new System.Web.UI.WebControls.Image
                                                               {
                                                                   ImageUrl = backgroundPath,
                                                                   Height = 200,
                                                                   Width = 250,
                                                                   ToolTip =
                                                                       "This is the background for the certificate: " +
                                                                       fileName,
                                                                   AlternateText = backgroundPath,
                                                                   BorderStyle = BorderStyle.Solid,
                                                                   BorderWidth = 1,
                                                                   BorderColor = Color.DarkGray
                                                               };
                        certificateOptions.Controls.Add(certificateBackgroundImage);
                    }
                }
            }

            ul.Controls.AddLineBreak();

            // The learning log line is shown only when the option is on and the structure actually
            // updates the log.
            if (ShowLearningLogControls)
                if (CurrentStructure.UpdatesLearningLog)
                    AddListItemLabelAndText(ul.Controls, "Learning Log", "Completing this course updates the user's learning log.");

            HtmlGenericControl buttons = panel.Controls.CreateButtonParagraph();

            //Edit button
            buttons.Controls.AddButton("Edit", "Edit", commandEventHandler, false);

            // When a Compendle link is configured and the structure has a Compendle course id, the
            // second button opens Compendle. Otherwise it opens the file editor at FilesLink.
            if (!string.IsNullOrEmpty(CompendleLink) && CurrentStructure.CompendleCourseId.HasValue)
                buttons.Controls.AddButton("Edit in Compendle", "Compendle", commandEventHandler, false);
            else
                buttons.Controls.AddButton("View & Edit Files", "ViewFiles", commandEventHandler, false);
        }

        /// <summary>
        /// Formats the duration as TotalHours, so 1 h 30 min reads "1.5 hours". A null duration
        /// reads "Not specified".
        /// </summary>
        private void AddEstimatedDurationListItemLabelAndText(Control parentControl)
        {
            string text = CurrentStructure.EstimatedDuration != null
                              ? string.Format("{0} hours", CurrentStructure.EstimatedDuration.Value.TotalHours)
                              : "Not specified";
            AddListItemLabelAndText(parentControl.Controls, "Estimated duration", text);
        }

        /// <summary>
        /// Builds the title-only form for a structure without a manifest. Its button paragraph is
        /// added to the outer collection, after the panel. Both buttons redirect to ListLink when
        /// clicked.
        /// </summary>
        private void AddEditParentControls(ControlCollection controls)
        {
            Panel panel = new Panel();
            controls.Add(panel);

            panel.ID = "pnlEditParent";

            HtmlGenericControl ol = panel.Controls.TextEntryOrderedList();

            AddTitleControls(ol.Controls, "txtNameParent", CurrentStructure.Name);

            HtmlGenericControl buttons = controls.CreateButtonParagraph();
            CommandEventHandler commandEventHandler = ButtonClicked;

            buttons.Controls.AddButton("Save", "UpdateParent", commandEventHandler, true);
            buttons.Controls.AddButton("Cancel", "CancelParent", commandEventHandler, false);
        }

        /// <summary>
        /// Builds the accreditation logo upload. An existing logo tag is written as markup with a
        /// remove checkbox. UpdateStructure lets a new upload take precedence over the remove tick.
        /// </summary>
        private static void AddAccreditationControls(ControlCollection controls, string textdata, string logodata)
        {
            HtmlGenericControl label = new HtmlGenericControl("li");
            controls.Add(label);

            Label labelOnUpload = new Label
                                      {
                                          ID = "accredLogoUpload",
                                          AssociatedControlID = "uplAccreditationLogo",
                                          Text = "Accreditation Logo to be displayed."
                                      };
            label.Controls.Add(labelOnUpload);

            label.Controls.AddLineBreak();

            if (!String.IsNullOrEmpty(logodata))
            {
                Literal text = new Literal {Text = logodata};
                label.Controls.Add(text);

                CheckBox chkRemoveThumbnail = new CheckBox
                                                          {
                                                              ID = "chkRemoveAccreditationLogo",
                                                              Text = "Remove accreditation logo"
                                                          };
                label.Controls.Add(chkRemoveThumbnail);
                label.Controls.AddLineBreak();
            }

            FileUpload upload = new FileUpload
                                    {
                                        ID = "uplAccreditationLogo",
                                        ToolTip = "Accreditation logo"
                                    };

            label.Controls.Add(upload);

            label.Controls.AddInstructions("Upload a new accreditation logo for this e-learning");
        }

        /// <summary>
        /// Builds the thumbnail upload in the same shape: the current tag and a remove checkbox
        /// when one exists, then the upload box.
        /// </summary>
        private static void AddThumbnailControls(ControlCollection controls, string data)
        {
            HtmlGenericControl label = new HtmlGenericControl("li");
            controls.Add(label);

            Label labelOnThumbnail = new Label {AssociatedControlID = "uplThumbnail", Text = "Thumbnail"};
            label.Controls.Add(labelOnThumbnail);

            label.Controls.AddLineBreak();

            if (!String.IsNullOrEmpty(data))
            {
                Literal text = new Literal {Text = data};
                label.Controls.Add(text);

                CheckBox chkRemoveThumbnail = new CheckBox {ID = "chkRemoveThumbnail", Text = "Remove thumbnail"};
                label.Controls.Add(chkRemoveThumbnail);
                label.Controls.AddLineBreak();
            }

            FileUpload upload = new FileUpload {ID = "uplThumbnail", ToolTip = "Thumbnail"};

            label.Controls.Add(upload);

            label.Controls.AddInstructions("Upload a new thumbnail for this e-learning");
        }

        /// <summary>
        /// The string overloads wrap the text in a Literal, which writes it without encoding.
        /// Callers encode any user text themselves before passing it in.
        /// </summary>
        private static void AddListItemLabelAndText(ControlCollection controls, string labelText, string text)
        {
            Literal literal = new Literal {Text = text};
            AddListItemLabelAndText(controls, labelText, literal);
        }

        private static void AddListItemLabelAndText(ControlCollection controls, string labelText, Control control)
        {
            AddListItemLabelAndText(controls, labelText, control, string.Empty);
        }

        private static void AddListItemLabelAndText(ControlCollection controls, string labelText, string text, string cssClass)
        {
            Literal literal = new Literal {Text = text};
            AddListItemLabelAndText(controls, labelText, literal, cssClass);
        }

        /// <summary>
        /// The final overload that every other overload reaches. It writes an li, with the class
        /// attribute only for a non-empty cssClass, then a bold label followed by the given
        /// control.
        /// </summary>
        private static void AddListItemLabelAndText(ControlCollection controls, string labelText, Control control, string cssClass)
        {
            HtmlGenericControl li = new HtmlGenericControl("li");
            if (!string.IsNullOrEmpty(cssClass))
                li.Attributes.Add("class", cssClass);
            controls.Add(li);

            Label labelControl = new Label {Text = "<strong>" + labelText + "</strong>"};
            li.Controls.Add(labelControl);
            li.Controls.Add(control);
        }

        /// <summary>
        /// Calls RenderContents directly instead of the base Render, so only the child markup from
        /// that step is written.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            RenderContents(writer);
        }

        /// <summary>
        /// Central command handler for every button and link this control creates. It switches on
        /// CommandName, and names it does not handle are ignored.
        /// </summary>
        protected void ButtonClicked(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                // Only swaps panel visibility. Both panels already exist, because
                // CreateChildControls always builds them.
                case "Edit":
                    FindControl("pnlView").Visible = false;
                    FindControl("pnlEdit").Visible = true;
                    break;

                case "Update":
                    // When a validator fails, nothing is saved and the edit panel stays as posted.
                    // After a save, RecreateChildControls rebuilds the panels from the saved
                    // structure, with the edit panel hidden again.
                    if (Page.IsValid)
                    {
                        UpdateStructure();
                        RecreateChildControls();
                    }
                    break;

                case "UpdateParent":
                    // Saves the new title directly from txtNameParent without a validity check.
                    // The Redirect that follows ends the request.
                    CurrentStructure.Name = ((TextBox) FindControl("txtNameParent")).Text;
                    CurrentStructure.Save();
                    HttpContext.Current.Response.Redirect(ListLink);
                    break;

                case "CancelParent":
                    HttpContext.Current.Response.Redirect(ListLink);
                    break;

                case "Cancel":
                    // Rebuilding discards the posted edits and shows the view panel again, because
                    // the edit panel is created hidden.
                    RecreateChildControls();
                    break;

                case "ViewFiles":
                    // Picks "?" or "&" depending on whether the base link already has a query. For
                    // example, "files.aspx" becomes "files.aspx?id=<guid>" and "files.aspx?m=1"
                    // becomes "files.aspx?m=1&id=<guid>".
                    string filesLink = string.Format("{0}{1}id={2}",
                                                     FilesLink,
                                                     FilesLink.Contains("?") ? "&" : "?",
                                                     StructureId);
                    HttpContext.Current.Response.Redirect(filesLink);
                    break;

                case "Compendle":
                    string compendleLink = string.Format("{0}{1}id={2}",
                                                         CompendleLink,
                                                         CompendleLink.Contains("?") ? "&" : "?",
                                                         StructureId);
                    HttpContext.Current.Response.Redirect(compendleLink);
                    break;

                case "Verify":
                    string verifyLink = string.Format("{0}{1}id={2}",
                                                      VerifyLink,
                                                      VerifyLink.Contains("?") ? "&" : "?",
                                                      StructureId);
                    HttpContext.Current.Response.Redirect(verifyLink);
                    break;

                case "ViewCertificate":
                    CreateCertificatePdf();
                    break;

                case "UnReady":
                    // Clears the Ready flag, saves, and rebuilds so the panels reflect the changed
                    // structure.
                    CurrentStructure.Ready =false;
                    CurrentStructure.Save();
                    RecreateChildControls();
                    break;
                    
            }
        }

        /// <summary>
        /// Builds a certificate for a sample user from the structure's current settings, dated now.
        /// The logo and signature are added through files in the VLE.TempFolder app setting, reward
        /// units are added when an IRewards service resolves, and then CreatePdf is called.
        /// </summary>
        private void CreateCertificatePdf()
        {
            // Create example user
            User user = new User
                            {
                                Properties = new Dictionary<string, object>
                                                   {
                                                       {"FirstName", "Sample"},
                                                       {"LastName", "Student"},
                                                       {"GDCRegistrationNumber", "123456789"},
                                                       {"OrganisationName", "Organisation Name"},
                                                       {"ProfessionalNumber", "Registration Number"}
                                                   }
                            };
            // Create new certificate
            if (CurrentStructure.Id != null)
            {
                // Arguments pass the structure's name, body text, student number and organisation
                // flags, accreditation and "this is to certify" settings, and background path. The
                // sample user fills the personal fields.
                Certificate cert = Certificate.Create(user, CurrentStructure, CurrentStructure.Name, CurrentStructure.CertificateText, DateTime.Now,
                                                      CurrentStructure.CertificateShowStudentNumber, CurrentStructure.CertificateShowOrgName,
                                                      CurrentStructure.AccreditationCheck, CurrentStructure.AccreditationText,
                                                      CurrentStructure.ThisIsToCertifyCheck, CurrentStructure.ThisIsToCertifyText,
                                                      CurrentStructure.CertificateBackgroundPath);

                // The logo is attached only when the structure has a logo tag. Its text is then
                // set again from the structure.
                if (CurrentStructure.AccreditationLogoTag != string.Empty)
                {
                    string filePath = Path.Combine(ConfigurationManager.AppSettings["VLE.TempFolder"],
                                                   CurrentStructure.AccreditationLogo.FileName);
                    // The file is written only when no file with that name exists. An existing
                    // file of the same name in the temp folder is reused as is.
                    if (!File.Exists(filePath))
                    {
                        Stream fileStream = CurrentStructure.AccreditationLogo.FileData;
                        File.WriteAllBytes(filePath, Converter.ConvertToByteArray(fileStream));
                    }

                    cert.AccreditationLogo = filePath;
                    cert.AccreditationText = CurrentStructure.AccreditationText;
                }

                // The authoriser name is always copied, even when ShowAuthoriserControls is off
                // for this control.
                cert.Authoriser = CurrentStructure.AuthoriserName;

                // The signature image goes through the same temp-file step as the logo, with the
                // same reuse of an existing file name.
                if (CurrentStructure.SignatureImageTag != string.Empty)
                {
                    string filePath = Path.Combine(ConfigurationManager.AppSettings["VLE.TempFolder"],
                                                   CurrentStructure.SignatureImage.FileName);
                    if (!File.Exists(filePath))
                    {
                        Stream fileStream = CurrentStructure.SignatureImage.FileData;
                        File.WriteAllBytes(filePath, Converter.ConvertToByteArray(fileStream));
                    }

                    cert.SignatureImage = filePath;
                }

                // Set rewards units if units plugin exists
                IRewards rewards = null;
                // Resolve throws IoCException when no IRewards service is registered. The
                // exception is swallowed, so the certificate is still produced without reward
                // units.
                try
                {
                    rewards = IoC.Resolve<IRewards>();
                }
                catch (IoCException) { }

                if (rewards != null)
                {
                    List<SYNEMEX.ExternalInterfaces.Rewards.IRewards> rewardsList =
                        rewards.ForIdentifiable(CurrentStructure);
                    // Only the first rewards entry for this structure is used, and its Units value
                    // is copied as a string.
                    if (rewardsList.Count > 0)
                        cert.RewardUnits = rewardsList[0].Units.ToString();
                }

                cert.CreatePdf();
            }
        }

        /// <summary>
        /// Updates the current structure from the edit controls, if it has been populated, and saves it
        /// </summary>
        private void UpdateStructure()
        {
            // only update if we have a structure
            if (CurrentStructure != null)
            {
                // update name
                CurrentStructure.Name = ((TextBox)FindControl("txtName")).Text;

                // may need to add shortdescription
                TextBox ttbShortDescription;

                // With a ShortDescriptionTemplate, the text comes from ShortDescriptionContainer.
                // Otherwise it comes from a txtShortDescription box, and a missing box leaves the
                // stored value untouched.
                if (ShortDescriptionTemplate != null)
                {
                    CurrentStructure.ShortDescription = ShortDescriptionContainer.GetText();
                }
                else
                {
                    ttbShortDescription = (TextBox)FindControl("txtShortDescription");
                    if (ttbShortDescription != null)
                    {
                        CurrentStructure.ShortDescription = ttbShortDescription.Text;
                    }
                }

                // may need to add description
                TextBox ttbDescription;

                if (DescriptionTemplate != null)
                    CurrentStructure.Description = DescriptionContainer.GetText();
                else
                {
                    ttbDescription = (TextBox)FindControl("txtDescription");
                    if (ttbDescription != null)
                        CurrentStructure.Description = ttbDescription.Text;
                }

                // Check if we need to modify the certificate
                CheckBox cbCertificateCompletion = (CheckBox)FindControl("chkCertificateCompletion");
                // FindControl returns null for any field that was not built because its Show flag
                // was off or there was no manifest. The null checks below leave those stored
                // values unchanged.
                CheckBox cbCertificateMastery = (CheckBox)FindControl("chkCertificateMastery");
                CheckBox cbCertificatePrintOrgName = (CheckBox)FindControl("chkCertificatePrintOrgName");
                CheckBox cbCertificatePrintStudentNumber = (CheckBox)FindControl("chkCertificatePrintStudentNumber");
                CheckBox cbCertThisIsToCertifyText = (CheckBox)FindControl("chkThisIsToCertifyText");
                TextBox ttbCertThisIsToCertifyText = (TextBox)FindControl(FieldIdThisIsToCertify);
                RadioButtonList rblCertificateBackground = (RadioButtonList)FindControl("rblCertificateBackground");
                CheckBox cbCertificateEnableIos = (CheckBox)FindControl("chkEnableIos");

                if (cbCertificateCompletion != null) CurrentStructure.CertificateCompletion =
                    cbCertificateCompletion.Checked;
                if (cbCertificateMastery != null) CurrentStructure.CertificateMastery =
                    cbCertificateMastery.Checked;
                // Reads the certificate text only after the two flags above are updated, so
                // unticking both on the same save also stops the text from being stored.
                if (CurrentStructure.CertificateCompletion || CurrentStructure.CertificateMastery)
                {
                    TextBox ttbCertificateText = (TextBox) FindControl("txtCertificate");
                    if (ttbCertificateText != null) CurrentStructure.CertificateText = ttbCertificateText.Text;
                }
                if (cbCertificatePrintOrgName != null) CurrentStructure.CertificateShowOrgName =
                    cbCertificatePrintOrgName.Checked;
                if (cbCertificatePrintStudentNumber != null) CurrentStructure.CertificateShowStudentNumber =
                    cbCertificatePrintStudentNumber.Checked;
                if (cbCertThisIsToCertifyText != null) CurrentStructure.ThisIsToCertifyCheck =
                    cbCertThisIsToCertifyText.Checked;
                if (ttbCertThisIsToCertifyText != null) CurrentStructure.ThisIsToCertifyText =
                    ttbCertThisIsToCertifyText.Text;

                // SCORM Learning Log
                if (ShowLearningLogControls)
                {
                    // When the checkbox is present its state is always saved, but the text is kept
                    // only when it is ticked. Unticking therefore leaves the previous text in
                    // place.
                    CheckBox learningLogStatus = (CheckBox) FindControl("chkLearningLog");
                    if (learningLogStatus != null)
                    {
                        TextBox learningLogText = (TextBox) FindControl("txtLearningLog");

                        CurrentStructure.UpdatesLearningLog = learningLogStatus.Checked;
                        if (CurrentStructure.UpdatesLearningLog && learningLogText != null)
                            CurrentStructure.LearningLogText = learningLogText.Text;
                    }
                }

                // check if we need to add/update cost
                TextBox ttbCost;
                decimal decCost;

                if (ShowCostControls)
                {
                    // Text that does not parse as a decimal, such as "abc", leaves the stored cost
                    // as it was.
                    ttbCost = (TextBox) FindControl("txtCost");
                    if (ttbCost != null && decimal.TryParse(ttbCost.Text, out decCost))
                        CurrentStructure.Cost = decCost;
                }

                // check if we need to add/update enable on Ios
                if (ShowEnableOnIosControls)
                {
                    // chkEnableIos is built whenever ShowEnableOnIosControls is true, so under
                    // this same flag the lookup from earlier finds it.
                    CurrentStructure.EnableIos = cbCertificateEnableIos.Checked;
                }

                // check if we need to add/update estimated duration
                DropDownList ddlDurationHours;
                DropDownList ddlDurationMins;
                int durationHours;
                int durationMins;

                if (ShowEstimatedDurationControls)
                {
                    ddlDurationHours = (DropDownList) FindControl("ddlDurationHours");
                    ddlDurationMins = (DropDownList) FindControl("ddlDurationMins");
                    // Both lists hold only numeric values, so the parse succeeds. For example,
                    // hours "26" and minutes "30" give a TimeSpan of 1 day 2 h 30 min.
                    durationHours = int.Parse(ddlDurationHours.SelectedValue);
                    durationMins = int.Parse(ddlDurationMins.SelectedValue);
                    CurrentStructure.EstimatedDuration = new TimeSpan(durationHours, durationMins, 0);
                }

                // check if we need to add/update thumbnail
                FileUpload uplThumbnail = (FileUpload) FindControl("uplThumbnail");
                CheckBox chkRemoveThumbnail = (CheckBox) FindControl("chkRemoveThumbnail");

                // A new upload wins over the remove checkbox. Removal happens only when no file
                // was posted.
                if (uplThumbnail != null && uplThumbnail.HasFile)
                    CurrentStructure.ThumbnailStream = uplThumbnail.FileContent;
                else if (chkRemoveThumbnail != null && chkRemoveThumbnail.Checked)
                    CurrentStructure.ThumbnailStream = null; // remove thumbnail

                // check if we need to add/update accreditation logo
                if (ShowAccreditationControls || ShowCertificateControls)
                {
                    FileUpload uplAccreditationLogo = (FileUpload) FindControl("uplAccreditationLogo");
                    CheckBox chkRemoveAccreditationLogo = (CheckBox) FindControl("chkRemoveAccreditationLogo");
                    TextBox ttbCertAccreditationText = (TextBox) FindControl(FieldIdAccreditationText);
                    CheckBox chkAccreditationText = (CheckBox) FindControl("chkAccreditationText");

                    if (uplAccreditationLogo != null && uplAccreditationLogo.HasFile)
                        CurrentStructure.AccreditationLogoStream = uplAccreditationLogo.FileContent;
                    else if (chkRemoveAccreditationLogo != null && chkRemoveAccreditationLogo.Checked)
                        CurrentStructure.AccreditationLogoStream = null;

                    if (ttbCertAccreditationText != null)
                        CurrentStructure.AccreditationText = ttbCertAccreditationText.Text;
                    if (chkAccreditationText != null)
                        CurrentStructure.AccreditationCheck = chkAccreditationText.Checked ? true : false;
                }

                if (ShowSurveyLinkControls)
                {
                    TextBox txtSurveyLink = (TextBox)FindControl("txtSurveyLink");

                    if(txtSurveyLink != null)
                    {
                        CurrentStructure.SurveyLink = txtSurveyLink.Text;
                    }
                }

                if (ShowAuthoriserControls)
                {
                    TextBox ttbAuthoriser = (TextBox)FindControl(FieldIdAuthoriserText);
                    if (ttbAuthoriser != null)
                        CurrentStructure.AuthoriserName = ttbAuthoriser.Text;
                }

                if (ShowSignatureImageControls)
                {
                    FileUpload uplSignatureImage = (FileUpload)FindControl("uplSignature");
                    CheckBox chkRemoveSignature = (CheckBox)FindControl("chkRemoveSignature");

                    if (uplSignatureImage != null && uplSignatureImage.HasFile)
                        CurrentStructure.SignatureImageStream = uplSignatureImage.FileContent;
                    else if (chkRemoveSignature != null && chkRemoveSignature.Checked)
                        CurrentStructure.SignatureImageStream = null;
                }

                // The radio list exists only when the certificate section and at least one
                // background item were built. The chosen item's value is the raw configured path.
                if (rblCertificateBackground != null)
                {
                    if (rblCertificateBackground.SelectedValue != null)
                    {
                        CurrentStructure.CertificateBackgroundPath = rblCertificateBackground.SelectedItem.Value;
                    }
                }

                // Manage the ordinal field
                if (ShowOrderControls)
                {
                    // The cost variable is reused here to hold txtOrder. A value that does not
                    // parse as an integer leaves Ordinal unchanged.
                    ttbCost = (TextBox)FindControl("txtOrder");
                    int order;
                    if (ttbCost != null && int.TryParse(ttbCost.Text, out order))
                        CurrentStructure.Ordinal = order;
                }

                // saves
                OnBeforeStructureSaved(new VleEventArgs {Structure = CurrentStructure});
                CurrentStructure.Save();
                OnStructureSaved(new VleEventArgs {Structure = CurrentStructure});
            }
        }
    }
}
