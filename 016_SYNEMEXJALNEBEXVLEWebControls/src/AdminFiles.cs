/*
 * Lets an administrator browse and change the files stored under one content package's folder on
 * the server, and download them. CreateChildControls builds a fixed tree: a folder list, a file
 * list, action buttons, and hidden panels for forms and confirmations. ButtonClicked and
 * DirectoryChange handle postbacks. They read the folder being browsed from
 * ViewState["currentDir"], work on the file system, refill both lists and switch panels.
 * Destructive actions and uploads take two steps: one command shows a confirmation panel, and that
 * panel's Confirm button issues the command that does the work. Every change to the files also
 * clears the structure's Ready flag.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Compression.Zip;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;
using SYNEMEX.WebControls.UI;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    /// <summary>
    /// Edit physical files of a content package
    /// </summary>
    [ToolboxData("<{0}:AdminFiles runat=\"server\" />")]
    [DefaultProperty("Text")]
    public class AdminFiles : GenericTextControl
    {
        #region Fields

        /// <summary>
        /// Caches the structure loaded through StructureId, so the lookup runs at most once per
        /// control instance, which is once per request.
        /// </summary>
        private Structure _currentStructure;
        /// <summary>
        /// Kept so that CheckVerifyButton can show or hide the verify button after file changes
        /// without searching for it again.
        /// </summary>
        private Button _verifyButton;
        #endregion Fields

        #region Properties

        /// <summary>
        /// id of the structure
        /// </summary>
        [Category("Appearance"), Localizable(false), Bindable(true)]
        public Guid? StructureId
        {
            // Kept in view state so that every postback can find the package again. All handlers
            // reach the package's folder through this value.
            get { return (Guid)ViewState["StructureId"]; }
            set { ViewState["StructureId"] = value; }
        }

        /// <summary>
        /// Link to verify page
        /// </summary>
        [Category("Appearance"), Localizable(false), Bindable(true), Editor(typeof(UrlEditor), typeof(UITypeEditor)), UrlProperty("*.aspx")]
        public string VerifyLink { get; set; }

        /// <summary>
        /// Text of link to verify page
        /// </summary>
        [Category("Appearance"), Localizable(false), Bindable(true)]
        public string VerifyText { get; set; }

        /// <summary>
        /// Link to edit page
        /// </summary>
        [Category("Appearance"), Localizable(false), Bindable(true), Editor(typeof(UrlEditor), typeof(UITypeEditor)), UrlProperty("*.aspx")]
        public string EditLink { get; set; }

        /// <summary>
        /// Text of link to edit page
        /// </summary>
        [Category("Appearance"), Localizable(false), Bindable(true)]
        public string EditText { get; set; }

        /// <summary>
        /// Text of current folder literal
        /// </summary>
        [Category("Appearance"), Localizable(false), Bindable(true)]
        public string CurrentFolderText { get; set; }

        /// <summary>
        /// Structure to edit
        /// </summary>
        private Structure CurrentStructure
        {
            get
            {
                // The structure is loaded on first access and only when an id is set. Otherwise
                // the property returns null, and callers that read its members will fail.
                if (_currentStructure == null) if (StructureId != null) _currentStructure = Structure.GetById((Guid)StructureId);
                return _currentStructure;

            }
        }

        #endregion Properties

        /// <summary>
        /// Constructor
        /// </summary>
        public AdminFiles()
        {
            // These defaults apply unless the page markup sets the properties. VerifyLink and
            // EditLink are the targets of the "Verify" and "Cancel" commands.
            VerifyLink = "verify.aspx";
            VerifyText = "Verify files";
            EditLink = "edit.aspx";
            EditText = "Finish";
            CurrentFolderText = "Current folder: ";
        }

        /// <summary>
        /// Called by the ASP.NET page framework to notify server controls that use composition-based implementation to create any child controls they contain in preparation for posting back or rendering.
        /// </summary>
        protected override void CreateChildControls()
        {
            // Clearing first means that a rebuild never leaves duplicate child IDs, which
            // FindControl relies on throughout the control.
            Controls.Clear();
            // Only a structure with a manifest has a file folder to edit. For any other structure,
            // the control stops with an exception before building anything.
            if (!CurrentStructure.HasManifest) throw new VleException("No files can be added for a container");

            // Create package directory if it doesn't exist
            if (!Directory.Exists(CurrentStructure.LocationFull)) Directory.CreateDirectory(CurrentStructure.LocationFull);

            // Controls
            AddFileBrowser(Controls);

            // Databind
            if (!Page.IsPostBack)
            {
                // Only the first load starts at the package root. On postbacks, the lists keep
                // their view-state items and the event handlers then move the current folder.
                ViewState["currentDir"] = CurrentStructure.LocationFull;
                ShowFilesIn(CurrentStructure.LocationFull);
                ShowDirectoriesIn(CurrentStructure.LocationFull);
                ShowCurrentFolder();
            }
        }

        /// <summary>
        /// Add file system browser controls.
        /// </summary>
        /// <param name="controls">Control collection to which to add.</param>
        private void AddFileBrowser(ControlCollection controls)
        {
            // Current folder literal
            Literal currentFolderLiteral = new Literal { ID = "ltlCurrentFolder" };
            controls.Add(currentFolderLiteral);

            // Panel
            Panel pnlFiles = new Panel { ID = "pnlFiles", CssClass = "general" };
            controls.Add(pnlFiles);

            // Directory listbox
            ListBox lstDirs = new ListBox { ID = "lstDirs", AutoPostBack = true, Width = 248, Height = 200 };
            // Selecting any entry posts back at once and navigates. Index 0 is always "..", as
            // added by ShowDirectoriesIn.
            lstDirs.SelectedIndexChanged += DirectoryChange;
            pnlFiles.Controls.Add(lstDirs);

            // File listbox
            ListBox lstFiles = new ListBox { ID = "lstFiles", Width = 248, Height = 200 };
            pnlFiles.Controls.Add(lstFiles);
            // The file list holds only names. The handlers join a selected name to the current
            // folder to get a full path.
            pnlFiles.Controls.AddLineBreak();

            // Buttons
            HtmlGenericControl buttonWraper = pnlFiles.Controls.AddHtmlGenericControl("div", "buttons clearfix");

            // Each button passes its command name to ButtonClicked. The "...Confirm" commands open
            // a confirmation panel instead of acting straight away.
            HtmlGenericControl createButtons = buttonWraper.Controls.AddHtmlGenericControl("div", "buttons create");
            createButtons.Controls.AddLiteralText("Create: ");
            createButtons.Controls.AddButton("Upload single file", "UploadAddConfirm", ButtonClicked);
            createButtons.Controls.AddButton("Upload & extract zip", "UploadZipConfirm", ButtonClicked);
            createButtons.Controls.AddButton("Create folder", "FolderNew", ButtonClicked);

            HtmlGenericControl deleteButtons = buttonWraper.Controls.AddHtmlGenericControl("div", "buttons delete");
            deleteButtons.Controls.AddLiteralText("Delete: ");
            deleteButtons.Controls.AddButton("Delete file", "DeleteFileConfirm", ButtonClicked);
            deleteButtons.Controls.AddButton("Delete folder", "DeleteFolderConfirm", ButtonClicked);
            deleteButtons.Controls.AddButton("Delete all", "DeleteAllConfirm", ButtonClicked);

            HtmlGenericControl downloadButtons = buttonWraper.Controls.AddHtmlGenericControl("div", "buttons download");
            downloadButtons.Controls.AddLiteralText("Download: ");
            downloadButtons.Controls.AddButton("Download file", "DownloadFile", ButtonClicked);
            downloadButtons.Controls.AddButton("Download package", "DownloadPackage", ButtonClicked);

            HtmlGenericControl gotoButtons = buttonWraper.Controls.AddHtmlGenericControl("div", "buttons goto");
            gotoButtons.Controls.AddLiteralText("Go to: ");
            // Shown only when the structure already has a manifest. CheckVerifyButton repeats this
            // test after each change, because uploads or deletions can add or remove the manifest.
            _verifyButton = gotoButtons.Controls.AddButton(VerifyText, "Verify", ButtonClicked);
            _verifyButton.Visible = (CurrentStructure.Manifest != null);
            gotoButtons.Controls.AddButton(EditText, "Cancel", ButtonClicked);

            // Forms
            PanelAddZip(pnlFiles.Controls);
            // All form and confirmation panels start hidden. HideAllSubPanels looks each one up by
            // ID, so every panel must be created here for that method to work.
            PanelAddFile(pnlFiles.Controls);
            PanelAddFolder(pnlFiles.Controls);

            // The IDs created here are pnlConfirmDeleteFile, pnlConfirmDeleteFolder and
            // pnlConfirmDeleteAll, which are the names ButtonClicked and HideAllSubPanels look up.
            PanelConfirmDelete(pnlFiles.Controls, "File");
            PanelConfirmDelete(pnlFiles.Controls, "Folder");
            PanelConfirmDelete(pnlFiles.Controls, "All");

            // The IDs created here are pnlConfirmUploadAdd and pnlConfirmUploadZip. Their Confirm
            // buttons send "Add" or "Zip", which open the matching upload form.
            PanelConfirmUpload(pnlFiles.Controls, "Add");
            PanelConfirmUpload(pnlFiles.Controls, "Zip");
        }

        /// <summary>
        /// Add child controls to confirm a deletion
        /// </summary>
        /// <param name="controls">Control collectionn to which to add.</param>
        /// <param name="action">Action to confirm; File, Folder or All</param>
        private void PanelConfirmDelete(ControlCollection controls, string action)
        {
            // The ID is built from the action. For example, "File" gives "pnlConfirmDeleteFile",
            // and other code finds the panel by exactly that string.
            Panel pnlConfirmDelete = new Panel { ID = "pnlConfirmDelete" + action, Visible = false };
            controls.Add(pnlConfirmDelete);

            HtmlGenericControl confirmQuestion = pnlConfirmDelete.Controls.AddHtmlGenericControl("p");
            confirmQuestion.InnerText = "Are you sure you want to delete this " + action.ToLower() + "?";
            // "All" replaces the generic question, which would otherwise read "delete this all".
            if (action == "All") confirmQuestion.InnerText = "Are you sure you want to delete ALL files?";

            HtmlGenericControl warning = pnlConfirmDelete.Controls.AddHtmlGenericControl("p");
            warning.Attributes.Add("style", "color:red");
            warning.InnerText = "Be aware if you alter the manifest id all tracking on this unit will reset.";

            // The command name is "Delete" plus the action, for example "DeleteFolder". Only this
            // button performs the deletion, after the user has seen the warning.
            pnlConfirmDelete.Controls.AddButton("Confirm", "Delete" + action, ButtonClicked, true);
            pnlConfirmDelete.Controls.AddButton("Cancel", "PanelCancel", ButtonClicked);
        }

        /// <summary>
        /// Add child controls to confirm an upload
        /// </summary>
        /// <param name="controls">Control collectionn to which to add.</param>
        /// <param name="action">Action to confirm; Add or Zip</param>
        private void PanelConfirmUpload(ControlCollection controls, string action)
        {
            // The ID depends on the action. For example, "Zip" gives "pnlConfirmUploadZip".
            Panel pnlConfirmUpload = new Panel { ID = "pnlConfirmUpload" + action, Visible = false };
            controls.Add(pnlConfirmUpload);

            // Only the zip confirmation asks a question. The single-file confirmation shows just
            // the warning above its buttons.
            if (action == "Zip")
            {
                HtmlGenericControl confirmQuestion = pnlConfirmUpload.Controls.AddHtmlGenericControl("p");
                confirmQuestion.InnerText = "Are you sure you want to upload this package?";
            }

            HtmlGenericControl warning = pnlConfirmUpload.Controls.AddHtmlGenericControl("p");
            warning.Attributes.Add("style", "color:red");
            warning.InnerText = "Be aware if you alter the manifest id all tracking on this unit will reset.";

            // The Confirm button sends the bare action ("Add" or "Zip"). ButtonClicked answers it
            // by showing the upload form, so the upload itself is a third step.
            pnlConfirmUpload.Controls.AddButton("Confirm", action, ButtonClicked, true);
            pnlConfirmUpload.Controls.AddButton("Cancel", "PanelCancel", ButtonClicked);
        }

        /// <summary>
        /// Add child controls to add a new folder
        /// </summary>
        /// <param name="controls">Control collectionn to which to add.</param>
        private void PanelAddFolder(ControlCollection controls)
        {
            Panel pnlFolder = new Panel { ID = "pnlFolder", Visible = false };
            controls.Add(pnlFolder);

            HtmlGenericControl addFolderHeader = new HtmlGenericControl("p") { InnerText = "Add a new sub folder to the current directory." };
            pnlFolder.Controls.Add(addFolderHeader);

            // MaxLength limits typing in the browser. The same 30-character limit and
            // word-character rule are checked again on the server in the "FolderAdd" case.
            TextBox txtFolder = new TextBox { ID = "txtFolder", MaxLength = 30 };
            pnlFolder.Controls.Add(txtFolder);

            // These validators work in the browser. ButtonClicked does not query their state; it
            // re-tests the text itself.
            RequiredFieldValidator rfvFolder = new RequiredFieldValidator { ControlToValidate = "txtFolder", Display = ValidatorDisplay.Dynamic, ErrorMessage = " Required" };
            pnlFolder.Controls.Add(rfvFolder);

            // The pattern \w+ allows only letters, digits and underscores. This keeps separators
            // and ".." out of the folder name before it is joined to the current path.
            RegularExpressionValidator revFolder = new RegularExpressionValidator { ControlToValidate = "txtFolder", Display = ValidatorDisplay.Dynamic, ErrorMessage = " Only letters numbers and underscores are allowed", ValidationExpression = @"\w+" };
            pnlFolder.Controls.Add(revFolder);

            LengthValidator lvFolder = new LengthValidator { ControlToValidate = "txtFolder", MaximumLength = 30, Display = ValidatorDisplay.Dynamic, ErrorMessage = " Folder name must be less than 30 characters" };
            pnlFolder.Controls.Add(lvFolder);

            pnlFolder.Controls.AddLineBreak();
            // The "FolderAdd" command creates the folder under the folder currently shown.
            pnlFolder.Controls.AddButton("Add folder", "FolderAdd", ButtonClicked, true);
            pnlFolder.Controls.AddButton("Cancel", "PanelCancel", ButtonClicked);
        }

        /// <summary>
        /// Add child controls to add a new single file
        /// </summary>
        /// <param name="controls">Control collectionn to which to add.</param>
        private void PanelAddFile(ControlCollection controls)
        {
            Panel pnlAdd = new Panel { ID = "pnlAdd", Visible = false };
            controls.Add(pnlAdd);

            HtmlGenericControl addHeader = new HtmlGenericControl("p") { InnerText = "Add a new file to the current directory." };
            pnlAdd.Controls.Add(addHeader);

            // The ID "fileUpload" is what the "UploadFile" case looks up to read the posted file.
            FileUpload fileUpload = new FileUpload { ID = "fileUpload" };
            pnlAdd.Controls.Add(fileUpload);

            pnlAdd.Controls.AddButton("Upload", "UploadFile", ButtonClicked, true);
            pnlAdd.Controls.AddButton("Cancel", "PanelCancel", ButtonClicked);
        }

        /// <summary>
        /// Add child controls to add/replace a new zip file
        /// </summary>
        /// <param name="controls">Control collectionn to which to add.</param>
        private void PanelAddZip(ControlCollection controls)
        {
            Panel pnlZip = new Panel { ID = "pnlZip", Visible = false };
            controls.Add(pnlZip);

            HtmlGenericControl addHeader = new HtmlGenericControl("p") { InnerText = "Add a new zip file and extract it to the current directory." };
            pnlZip.Controls.Add(addHeader);

            // The ID "zipUpload" is distinct from the single-file control, so each form's posted
            // file can be found separately.
            FileUpload fileUpload = new FileUpload { ID = "zipUpload" };
            pnlZip.Controls.Add(fileUpload);

            pnlZip.Controls.AddButton("Upload", "UploadZip", ButtonClicked, true);
            pnlZip.Controls.AddButton("Cancel", "PanelCancel", ButtonClicked);
        }

        /// <summary>
        /// Renders the contents of the control to the specified writer, without an enclosing tag.
        /// </summary>
        /// <param name="writer">A <see cref="T:System.Web.UI.HtmlTextWriter"></see> that represents the output stream to render HTML content on the client.</param>
        protected override void Render(HtmlTextWriter writer)
        {
            // Render child controls
            RenderContents(writer);
        }

        /// <summary>
        /// Button click event
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Eventargst.</param>
        protected void ButtonClicked(object sender, CommandEventArgs e)
        {
            // The folder being browsed, as an absolute path. Every file operation in this method
            // is relative to it, except "DeleteAll", which always works on the package root.
            string currentFolder = Convert.ToString(ViewState["currentDir"]);
            switch (e.CommandName)
            {
                // Leaves for the edit page, carrying the structure id. An example follows in the
                // next comment.
                case "Cancel":
                    string string2;
                    // The id is added as a new query string or appended to an existing one. For
                    // example, "edit.aspx" gives "edit.aspx?id=...", and "edit.aspx?x=1" gives
                    // "edit.aspx?x=1&id=...".
                    if (!EditLink.Contains("?"))
                    {
                        string2 = "?";
                    }
                    else
                    {
                        string2 = "&";
                    }
                    string url = string.Format("{0}{1}id={2}", EditLink, string2, this.StructureId);

                    HttpContext.Current.Response.Redirect(url);
                    break;
                // This is the second step of a single-file upload. The user confirmed the warning,
                // so the actual upload form is shown.
                case "Add":
                    HideAllSubPanels();
                    Control pnlAdd = FindControl("pnlAdd");
                    pnlAdd.Visible = true;
                    break;
                // Nothing happens if no file was posted. The upload panel then stays open so the
                // user can pick a file.
                case "UploadFile":
                    FileUpload fileUpload = (FileUpload)FindControl("fileUpload");
                    bool fileFilled = ((fileUpload != null) && (fileUpload.HasFile));
                    if (fileFilled)
                    {
                        // Only the file list is refreshed, because a single upload cannot add
                        // folders.
                        FileUpload(currentFolder, (FileUpload)FindControl("fileUpload"));
                        HideAllSubPanels();
                        ShowFilesIn(currentFolder);
                        CheckVerifyButton();
                    }
                    break;
                // This is the second step of a zip upload. It shows the form with the zip file
                // picker.
                case "Zip":
                    HideAllSubPanels();
                    Panel pnlZip = (Panel)FindControl("pnlZip");
                    pnlZip.Visible = true;
                    break;
                // Extraction can create subfolders, so both the file list and the folder list are
                // refreshed afterwards.
                case "UploadZip":
                    FileUpload zipUpload = (FileUpload)FindControl("zipUpload");
                    bool zipFilled = ((zipUpload != null) && zipUpload.HasFile);
                    if (zipFilled)
                    {
                        ZipUpload(currentFolder, zipUpload);
                        HideAllSubPanels();
                        ShowFilesIn(currentFolder);
                        ShowDirectoriesIn(currentFolder);
                        CheckVerifyButton();
                    }
                    break;
                case "PanelCancel":
                    HideAllSubPanels();
                    break;
                // The confirmation opens only when a file is selected. Without a selection, the
                // click does nothing.
                case "DeleteFileConfirm":
                    ListBox lstFiles = (ListBox)FindControl("lstFiles");
                    if (lstFiles.SelectedIndex != -1)
                    {
                        HideAllSubPanels();
                        Panel pnlConfirmDeleteFile = (Panel)FindControl("pnlConfirmDeleteFile");
                        pnlConfirmDeleteFile.Visible = true;
                    }
                    break;
                // The upload confirmations are shown before the form, so the manifest warning
                // always comes first.
                case "UploadAddConfirm":
                    HideAllSubPanels();
                    Panel pnlConfirmUploadAdd = (Panel)FindControl("pnlConfirmUploadAdd");
                    pnlConfirmUploadAdd.Visible = true;
                    break;
                case "UploadZipConfirm":
                    HideAllSubPanels();
                    Panel pnlConfirmUploadZip = (Panel)FindControl("pnlConfirmUploadZip");
                    pnlConfirmUploadZip.Visible = true;
                    break;
                // The selection is checked again because this click is a separate postback. The
                // selected name is joined to the current folder to find the file.
                case "DeleteFile":
                    lstFiles = (ListBox)FindControl("lstFiles");
                    if (lstFiles.SelectedIndex != -1)
                    {
                        FileDelete(currentFolder, lstFiles.SelectedItem.Text);
                        ShowFilesIn(currentFolder);
                        CheckVerifyButton();
                        HideAllSubPanels();
                    }
                    break;
                // On success, FileDownload ends the response. The panel hiding after it runs only
                // if the response did not end.
                case "DownloadFile":
                    lstFiles = (ListBox)FindControl("lstFiles");
                    if (lstFiles.SelectedIndex != -1)
                    {
                        FileDownload(currentFolder, lstFiles.SelectedItem.Text);
                        HideAllSubPanels();
                    }
                    break;
                // The whole package is sent as one zip. PackageDownload ends the response just as
                // FileDownload does.
                case "DownloadPackage":
                    PackageDownload();
                    HideAllSubPanels();
                    break;
                // This applies the same parent checks as "DeleteFolder", so the confirmation
                // appears only when the deletion would actually go ahead.
                case "DeleteFolderConfirm":
                    DirectoryInfo parentConfirm = Directory.GetParent(currentFolder);
                    if (parentConfirm != null)
                    {
                        string parentFolderConfirm = parentConfirm.FullName + @"\";
                        // When currentFolder ends with a separator, GetParent returns that same
                        // folder, so parentFolderConfirm equals currentFolder and the request is
                        // refused. The length test refuses any parent shorter than the package
                        // root.
                        if (currentFolder != parentFolderConfirm && parentFolderConfirm.Length >= CurrentStructure.LocationFull.Length)
                        {
                            HideAllSubPanels();
                            Panel pnlConfirmDeleteFolder = (Panel)FindControl("pnlConfirmDeleteFolder");
                            pnlConfirmDeleteFolder.Visible = true;
                        }
                    }
                    break;
                case "DeleteFolder":
                    // Worked example, taking LocationFull as "C:\pkg\" (7 characters) and
                    // currentFolder as "C:\pkg\sub". The parent becomes "C:\pkg\", which is 7
                    // characters and passes, so "sub" is deleted.
                    DirectoryInfo parent = Directory.GetParent(currentFolder);
                    if (parent != null)
                    {
                        string parentFolder = parent.FullName + @"\";
                        // At the root itself ("C:\pkg\"), the parent equals currentFolder, so the
                        // root cannot be removed here. "DeleteAll" is the only command that does
                        // that.
                        if (currentFolder != parentFolder && parentFolder.Length >= CurrentStructure.LocationFull.Length)
                        {
                            FolderDelete(currentFolder);
                            ShowFilesIn(parentFolder);
                            ShowDirectoriesIn(parentFolder);
                            // After deletion the view moves to the parent folder, because the
                            // folder that was being shown no longer exists.
                            ViewState["currentDir"] = parentFolder;
                            ShowCurrentFolder();
                            CheckVerifyButton();
                            HideAllSubPanels();
                        }
                    }
                    break;
                case "DeleteAllConfirm":
                    HideAllSubPanels();
                    Panel pnlConfirmDeleteAll = (Panel)FindControl("pnlConfirmDeleteAll");
                    pnlConfirmDeleteAll.Visible = true;
                    break;
                // Clears the whole package, whichever subfolder is currently shown.
                case "DeleteAll":
                    // Removes the package folder together with all of its contents.
                    FolderDelete(CurrentStructure.LocationFull + "\\");
                    // Recreates the package folder empty. Without this step, the listing below and
                    // later uploads would have no folder to work in.
                    Directory.CreateDirectory(CurrentStructure.LocationFull);
                    ShowFilesIn(CurrentStructure.LocationFull);
                    ShowDirectoriesIn(CurrentStructure.LocationFull);
                    ViewState["currentDir"] = CurrentStructure.LocationFull;
                    ShowCurrentFolder();
                    CheckVerifyButton();
                    HideAllSubPanels();
                    break;
                // Clears any earlier name before showing the form, because the text box keeps its
                // value across postbacks.
                case "FolderNew":
                    TextBox txtFolder = (TextBox)FindControl("txtFolder");
                    txtFolder.Text = string.Empty;
                    HideAllSubPanels();
                    Panel pnlFolder = (Panel)FindControl("pnlFolder");
                    pnlFolder.Visible = true;
                    break;
                case "FolderAdd":
                    txtFolder = (TextBox)FindControl("txtFolder");
                    // These server-side checks match the validators: 1 to 30 characters, all word
                    // characters. The \z anchor stops the match at the true end of the string, so
                    // nothing can follow the name.
                    bool folderFilled = ((txtFolder.Text.Length > 0) && txtFolder.Text.Length <= 30 && Regex.IsMatch(txtFolder.Text, @"^\w+\z"));
                    if (folderFilled)
                    {
                        try
                        {
                            // Creating a folder that already exists does nothing. Only the folder
                            // list needs refreshing.
                            FolderAdd(txtFolder.Text, currentFolder);
                            ShowDirectoriesIn(currentFolder);
                            // Only the three form panels are hidden here, not the confirmation
                            // panels.
                            FindControl("pnlAdd").Visible = false;
                            FindControl("pnlZip").Visible = false;
                            FindControl("pnlFolder").Visible = false;
                        }
                        catch (Exception ex)
                        {
                            HtmlGenericControl error = new HtmlGenericControl
                            {
                                TagName = "span",
                                InnerText = " " + ex.Message
                            };
                            error.Attributes.Add("style", "color:Red");
                            // Index 5 places the message right after the header, the text box and
                            // the three validators. It appears next to the name field, before the
                            // line break and the buttons.
                            txtFolder.Parent.Controls.AddAt(5, error);
                        }
                    }
                    break;
                // Leaves for the verify page, adding the id with "?" or "&" in the same way as
                // "Cancel".
                case "Verify":
                    string string1;
                    if (!VerifyLink.Contains("?"))
                    {
                        string1 = "?";
                    }
                    else
                    {
                        string1 = "&";
                    }
                    string url2 = string.Format("{0}{1}id={2}", VerifyLink, string1, this.StructureId);

                    HttpContext.Current.Response.Redirect(url2);
                    break;
            }
        }

        /// <summary>
        /// Hide all sub panels
        /// </summary>
        private void HideAllSubPanels()
        {
            // Every panel ID here must exist in the control tree. A panel that is missing would
            // make FindControl return null and throw.
            FindControl("pnlAdd").Visible = false;
            FindControl("pnlZip").Visible = false;
            FindControl("pnlFolder").Visible = false;
            FindControl("pnlConfirmDeleteFile").Visible = false;
            FindControl("pnlConfirmDeleteFolder").Visible = false;
            FindControl("pnlConfirmDeleteAll").Visible = false;
            FindControl("pnlConfirmUploadAdd").Visible = false;
            FindControl("pnlConfirmUploadZip").Visible = false;
        }

        /// <summary>
        /// Change Ready state of structure
        /// </summary>
        private void ChangeReadyState()
        {
            // Any change to the package files takes away its ready status. The structure is saved
            // only when the flag actually changes.
            if (CurrentStructure.Ready)
            {
                CurrentStructure.Ready = false;
                CurrentStructure.Save();
            }
        }

        /// <summary>
        /// Check the verify button
        /// </summary>
        private void CheckVerifyButton()
        {
            // Called after every change to the files. It shows or hides the verify button
            // according to the current manifest state, then clears Ready.
            _verifyButton.Visible = (CurrentStructure.Manifest != null);
            ChangeReadyState();
        }

        /// <summary>
        /// Click on a new directory in the list.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Eventargst.</param>
        protected void DirectoryChange(object sender, EventArgs e)
        {
            string currentFolder = Convert.ToString(ViewState["currentDir"]);
            ListBox lstDirs = (ListBox)FindControl("lstDirs");

            // Index 0 is always "..", so a higher index means a real subfolder. That subfolder's
            // name is joined to the current folder.
            if (lstDirs.SelectedIndex > 0)
            {
                string dir = Path.Combine(currentFolder, lstDirs.SelectedItem.Text);
                ViewState["currentDir"] = dir;
                ShowFilesIn(dir);
                ShowDirectoriesIn(dir);
                ShowCurrentFolder();
                HideAllSubPanels();
            }
            else if (lstDirs.SelectedIndex == 0)
            {
                // Moving up uses the parent of the current path. See the next comment for how far
                // up it may go.
                DirectoryInfo parent = Directory.GetParent(currentFolder);
                if (parent != null)
                {
                    string dir = parent.FullName;
                    // Taking LocationFull as "C:\pkg\" (7 characters), the parent "C:\pkg" has 6
                    // characters and passes 6 >= 6. The next level, "C:\", has 3 characters and is
                    // refused, so navigation stops at the package root.
                    if (dir.Length >= CurrentStructure.LocationFull.Length - 1)
                    {
                        ViewState["currentDir"] = dir;
                        ShowFilesIn(dir);
                        ShowDirectoriesIn(dir);
                        ShowCurrentFolder();
                        HideAllSubPanels();
                    }
                }
            }
        }

        /// <summary>
        /// Add a new folder
        /// </summary>
        /// <param name="foldername">Name of the new folder.</param>
        /// <param name="directory">Path to the parent folder of the new folder.</param>
        private static void FolderAdd(string foldername, string directory)
        {
            // If the folder already exists, nothing happens and no error is raised.
            if (!Directory.Exists(Path.Combine(directory, foldername)))
            {
                Directory.CreateDirectory(Path.Combine(directory, foldername));
            }
        }

        /// <summary>
        /// Delete a folder
        /// </summary>
        /// <param name="directory">Folder to delete</param>
        private static void FolderDelete(string directory)
        {
            try
            {
                // Deletes recursively, including every subfolder and file.
                if (Directory.Exists(directory))
                {
                    Directory.Delete(directory, true);
                }
            }
            catch (IOException ex)
            {
                // Only this one IOException message leads to a second delete attempt. Any other
                // IOException is caught and ignored, so the caller goes on as if the delete had
                // worked.
                if (ex.Message == "The directory is not empty") Directory.Delete(directory, true);
            }
        }

        /// <summary>
        /// Delete a file
        /// </summary>
        /// <param name="directory">Name of the folder where the file to delete is placed in.</param>
        /// <param name="filename">Name of the file to delete.</param>
        private static void FileDelete(string directory, string filename)
        {
            // If the file does not exist, nothing happens. The caller refreshes the list either
            // way.
            if (File.Exists(Path.Combine(directory, filename)))
            {
                File.Delete(Path.Combine(directory, filename));
            }
        }

        /// <summary>
        /// Download a file
        /// </summary>
        /// <param name="directory">Name of the folder where the file to download is placed in.</param>
        /// <param name="filename">Name of the file to download.</param>
        private static void FileDownload(string directory, string filename)
        {
            // Unlike FileDelete, a missing file here throws a VleException instead of being
            // ignored.
            if (File.Exists(Path.Combine(directory, filename)))
            {
                // The attachment disposition makes the browser save the file under its own name
                // instead of showing it in the page.
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment; filename=" + filename);
                HttpContext.Current.Response.ContentType = "xxx/xxx";
                HttpContext.Current.Response.WriteFile(Path.Combine(directory, filename));
                // Ending the response stops the page, so no page markup is appended after the
                // file's bytes.
                HttpContext.Current.Response.End();
            }
            else
            {
                // This is also reached when the selected file was removed between the listing and
                // the click.
                throw new VleException("No file selected");
            }
        }

        /// <summary>
        /// Download the package
        /// </summary>
        private void PackageDownload()
        {
            // strip non-word characters
            var nameNoWhitespace = Regex.Replace(CurrentStructure.Name, @"\W", "");

            // Every character that is not a word character is removed. For example, a structure
            // named "My Course 1" downloads as "MyCourse1.zip".
            string fileName = nameNoWhitespace + ".zip";
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment; filename=" + fileName);
            HttpContext.Current.Response.ContentType = "xxx/xxx";
            // The zip is built in memory by the structure and written out as one byte array, and
            // the response ends straight after.
            HttpContext.Current.Response.BinaryWrite(CurrentStructure.CreateZipPackage());
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Upload a new file.
        /// </summary>
        /// <param name="directory">Name of the folder where the uploaded file is placed in.</param>
        /// <param name="fileUpload">fileUpload</param>
        private static void FileUpload(string directory, FileUpload fileUpload)
        {
            // Keeps only the last part of the name sent by the client, so the upload lands
            // directly in the target folder.
            string fileName = System.IO.Path.GetFileName(fileUpload.FileName);
            if (fileName != null)
            {
                if (!File.Exists(Path.Combine(directory, fileName)))
                {
                    fileUpload.SaveAs(Path.Combine(directory, fileName));
                }
                else
                {
                    // The existing file is kept as "name.bak", for example "index.html.bak". An
                    // older backup is deleted first so that the move does not collide with it.
                    File.Delete(Path.Combine(directory, fileName + ".bak"));
                    File.Move(Path.Combine(directory, fileName), Path.Combine(directory, fileName + ".bak"));
                    fileUpload.SaveAs(Path.Combine(directory, fileName));
                }
            }
        }

        /// <summary>
        /// Upload a new zipfile and extract all files
        /// </summary>
        /// <param name="directory">Name of the folder where the files are extracted to.</param>
        /// <param name="zipFileUpload">ZipFile</param>
        internal static void ZipUpload(string directory, FileUpload zipFileUpload)
        {
            // The archive is read straight from the posted stream, with no temporary file. Its
            // entries are extracted into the current folder.
            ZipFile zipFile = ZipFile.Read(zipFileUpload.FileContent);
            if (zipFile != null) zipFile.ExtractAll(directory, true);
        }

        /// <summary>
        /// Display all files
        /// </summary>
        /// <param name="dir">Show all files within this directory</param>
        private void ShowFilesIn(string dir)
        {
            ListBox lstFiles = (ListBox)FindControl("lstFiles");
            DirectoryInfo currentDir = new DirectoryInfo(dir);
            // The list is cleared before refilling, so a folder with no files shows an empty list.
            lstFiles.Items.Clear();

            FileInfo[] files = currentDir.GetFiles();
            foreach (FileInfo fileInfo in files)
            {
                lstFiles.Items.Add(fileInfo.Name);
            }
        }

        /// <summary>
        /// Display all sub directories
        /// </summary>
        /// <param name="dir">Show directory within this directory</param>
        private void ShowDirectoriesIn(string dir)
        {
            ListBox lstDirs = (ListBox)FindControl("lstDirs");
            DirectoryInfo currentDir = new DirectoryInfo(dir);
            lstDirs.Items.Clear();
            // ".." is always the first entry, even at the package root. DirectoryChange treats
            // index 0 as "go up" and refuses to go above the root.
            lstDirs.Items.Add("..");

            DirectoryInfo[] dirs = currentDir.GetDirectories();
            foreach (DirectoryInfo directoryInfo in dirs)
            {
                // Folders named ".svn" are left out of the list.
                if (directoryInfo.Name != ".svn")
                {
                    lstDirs.Items.Add(directoryInfo.Name);
                }
            }
        }

        /// <summary>
        /// Show the current folder in a literal
        /// </summary>
        private void ShowCurrentFolder()
        {
            // Shows the path relative to the package. With LocationFull as "C:\pkg\" (7
            // characters), "C:\pkg\sub" is cut from index 6 and gives "\sub".
            string currentFolder = ViewState["currentDir"].ToString().Substring(CurrentStructure.LocationFull.Length - 1);
            Literal currentFolderControl = (Literal)FindControl("ltlCurrentFolder");
            // After going up with "..", the stored path is "C:\pkg" with no trailing separator, so
            // the cut gives an empty string. That case is shown as "\".
            if (currentFolder == string.Empty) currentFolder = "\\";
            currentFolderControl.Text = "<p>" + CurrentFolderText + currentFolder + "</p>";
        }
    }
}
