using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.InputOutput.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;


namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
  /// <summary>
  /// This control shows tables of the users progressing through and
  /// having completed a learning
  /// </summary>
  [ToolboxData("<{0}:LearningProgressSummary runat=\"server\" />")]
  public class LearningProgressSummary : GenericTextControl
  {
    #region instance properties

    /// <summary>
    /// The structure yielding the learning in question
    /// </summary>
    private Structure _learning;

    /// <summary>
    /// Gets or sets the structure that is the course/learning unit
    /// to display progress summary for
    /// </summary>
    /// <value>
    /// The learning.
    /// </value>
    [Bindable(true), Localizable(false)]
    public Structure Learning
    {
      // Setting Learning rebuilds the child controls at once, so label and flag properties must be
      // set before it to take effect.
      get { return _learning; }
      set
      {
        _learning = value;
        // Any previously built tables are discarded and recreated for the new learning.
        this.RecreateChildControls();
      }
    }

    /// <summary>
    /// The manifest link, url to view the manifest of a user, so a learner
    /// can always go back and navigate to parts of the course.
    /// </summary>
    private string _manifestLink;

    /// <summary>
    /// Gets or sets the manifest link. Required to provide a link to
    /// see the details of a user's progress on a course.
    /// </summary>
    /// <value>
    /// The manifest link.
    /// </value>
    [Bindable(true), Localizable(false), Category("Appearance"),
    DefaultValue(""),
    Editor(typeof(UrlEditor), typeof(UITypeEditor)),
    Description("Sets the url to use for the page that shows the manifest")]
    public string ManifestLink
    {
      get { return _manifestLink; }
      set { _manifestLink = value; }
    }

    /// <summary>
    /// All the users in the system; loaded when first requested
    /// </summary>
    private List<SYNEMEX.JALNEBEX.Users.Domain.User> _users;

    /// <summary>
    /// Whether to show users that have completed this learning
    /// </summary>
    private bool _showCompleted = true;

    /// <summary>
    /// Whether to show users that are in progress with this learning
    /// </summary>
    private bool _showInProgress = true;

    /// <summary>
    /// Gets or sets whether to show users that have completed this learning
    /// </summary>
    /// <value>
    /// <c>true</c> if [show completed]; otherwise, <c>false</c>.
    /// </value>
    [Bindable(true), Localizable(true), Category("Appearance"),
    DefaultValue(true),
    Description("Sets whether to show users that have completed the learning")]
    public bool ShowCompleted
    {
      get { return _showCompleted; }
      set { _showCompleted = value; }
    }

    /// <summary>
    /// Gets or sets whether to show users that are in progress with this learning
    /// </summary>
    /// <value>
    /// <c>true</c> if [show in progress]; otherwise, <c>false</c>.
    /// </value>
    [Bindable(true), Localizable(true), Category("Appearance"),
    DefaultValue(true),
    Description("Sets whether to show users progressing through the learning")]
    public bool ShowInProgress
    {
      get { return _showInProgress; }
      set { _showInProgress = value; }
    }

    /// <summary>
    /// Gets or sets whether to show a column with a link to the learner's
    /// certificate for this learning
    /// </summary>
    /// <value>
    /// <c>true</c> if [show certificate column]; otherwise, <c>false</c>.
    /// </value>
    [Bindable(true), Localizable(true), Category("Appearance"),
    DefaultValue(false),
    Description("Sets whether to show a column with a link to certificates for users that have completed learning")]
    public bool ShowCertificateColumn { get; set; }

    /// <summary>
    /// The certificate handler url
    /// </summary>
    private string _certificateHandlerUrl = "resource.ashx";

    /// <summary>
    /// Gets or sets the certificate handler url, required so this control
    /// can provide a link to view/retrieve a scorm directive defined
    /// certificate if one is defined within a particular course
    /// </summary>
    /// <example>
    /// If relative path <code>resource.ashx</code> then references should
    /// be compatible with this.
    /// </example>
    /// <value>
    /// The certificate handler URL.
    /// </value>
    [Bindable(true), Localizable(true), Category("Appearance"),
    DefaultValue(false),
    Description("Sets the url of the resource handler for serving certificate")]
    public string CertificateHandlerUrl
    {
      get { return _certificateHandlerUrl; }
      set { _certificateHandlerUrl = value; }
    }
   #endregion

    #region tiny MCE settings

    /// <summary>
    /// Gets or sets the progress column title.
    /// </summary>
    /// <value>
    /// The column title for progress column.
    /// </value>
    public string LabelInProgress { get; set; }

    /// <summary>
    /// Gets or sets the completed column title.
    /// </summary>
    /// <value>
    /// The column title for completed column.
    /// </value>
    public string LabelCompleted { get; set; }

    /// <summary>
    /// Gets or sets the users name column title.
    /// </summary>
    /// <value>
    /// The column title for users name column.
    /// </value>
    public string LabelUsersName { get; set; }

    /// <summary>
    /// Gets or sets the date that the users started the course title.
    /// </summary>
    /// <value>
    /// The column title for date started column.
    /// </value>
    public string LabelDateStarted { get; set; }

    /// <summary>
    /// Gets or sets the last accessed column title.
    /// </summary>
    /// <value>
    /// The column title for last accessed column.
    /// </value>
    public string LabelLastAccessed { get; set; }

    /// <summary>
    /// Gets or sets the users percent complete column title.
    /// </summary>
    /// <value>
    /// The column title for users percent complete column.
    /// </value>
    public string LabelPercentComplete { get; set; }

    /// <summary>
    /// Gets or sets the details column title.
    /// </summary>
    /// <value>
    /// The column title for details column.
    /// </value>
    public string LabelDetails { get; set; }

    /// <summary>
    /// Gets or sets the text of the link to more details.
    /// </summary>
    /// <value>
    /// The text for the link in the details column.
    /// </value>
    public string LabelMoreDetails { get; set; }
    

    /// <summary>
    /// Gets or sets the date of completion column title.
    /// </summary>
    /// <value>
    /// The column title for date completed column.
    /// </value>
    public string LabelDateOfCompletion { get; set; }

    /// <summary>
    /// Gets or sets the certificate column title.
    /// </summary>
    /// <value>
    /// The column title for certificate column.
    /// </value>
    public string LabelCertificate { get; set; }

    /// <summary>
    /// Gets or sets the text shown when no users have completed the learning.
    /// </summary>
    /// <value>
    /// The text shown in place of the completed list.
    /// </value>
    public string TextNoUsersCompletedLearning { get; set; }

    /// <summary>
    /// Gets or sets the text shown when no users are in progress with the learning.
    /// </summary>
    /// <value>
    /// The text shown in place of the in progress list.
    /// </value>
    public string TextNoUsersInProgressLearning { get; set; }
    #endregion


    /// <summary>
    /// Gets all the users in the system.
    /// </summary>
    /// <value>
    /// The users.
    /// </value>
    public List<SYNEMEX.JALNEBEX.Users.Domain.User> Users
    {
      get
      {
        // All users are loaded on first access and kept for the life of the control; both tables
        // reuse the same list.
        if (_users == null)
          _users = SYNEMEX.JALNEBEX.Users.Domain.User.GetAll();
        return _users;
      }
      set
      {
        _users = value;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LearningProgressSummary"/> class.
    /// </summary>
    public LearningProgressSummary()
    {
      this.LabelInProgress = "In Progress";
      this.LabelCompleted = "Completed";
      this.LabelUsersName = "User Full Name";
      this.LabelDateStarted = "Date Started";
      this.LabelLastAccessed = "Last Accessed";
      this.LabelPercentComplete = "% Complete";
      this.LabelDetails = "Details";
      this.LabelMoreDetails = "More Details";
      this.LabelDateOfCompletion = "Date of Completion";
      this.LabelCertificate = "Certificate";
      this.TextNoUsersCompletedLearning = "No users have completed this course in the system.";
      this.TextNoUsersInProgressLearning = "No users are currently in progress on this course.";
    }


    /// <summary>
    /// Create the tables of completed/progressing users
    /// </summary>
    protected override void CreateChildControls()
    {
      this.Controls.Clear();
      // Nothing is rendered for a learning with no Id, since progress and completion lookups need
      // a stored structure.
      if (this.Learning != null && this.Learning.Id.HasValue)
      {
        // The in progress section is always placed above the completed section.
        this.AddInProgress(this.Controls);
        this.AddCompleted(this.Controls);
      }
    }

    /// <summary>
    /// Adds the table of users with a progress record marked as completed for the
    /// course.
    /// </summary>
    /// <param name="controls">The controls.</param>
    private void AddCompleted(ControlCollection controls)
    {
      if (!this.ShowCompleted)
        return;

      // header
      HtmlGenericControl head = new HtmlGenericControl("h3")
      {
        InnerText = this.LabelCompleted
      };
      // The class names completed_title and completed are the styling hooks for this section.
      head.Attributes["class"] = "completed_title";
      controls.Add(head);

      // table
      Table table = new Table
      {
        CssClass = "completed"
      };
      // The table is added before its rows so it keeps its place before any empty message added
      // after it.
      controls.Add(table);
      table.Rows.Add(this.GetCompletedHeadingsRow());
      // The heading row is not counted, so a table holding only headings is hidden and the message
      // shown instead.
      int userCount = this.AddUserRowsForCompleted(table);
      if (userCount == 0)
      {
        // The table is hidden rather than removed, so it keeps its place in the control tree.
        table.Visible = false;

        // message
        Literal message = new Literal
        {
          Text = this.TextNoUsersCompletedLearning
        };
        controls.Add(message);

      }
    }

    /// <summary>
    /// Adds the table in progress with progress indicated and link to details
    /// </summary>
    /// <param name="controls">The controls.</param>
    private void AddInProgress(ControlCollection controls)
    {
      if (!ShowInProgress)
        return;
 
      // header
      HtmlGenericControl head = new HtmlGenericControl("h3")
                                  {
                                    InnerText = this.LabelInProgress
                                  };
      head.Attributes["class"] = "progress_title";
      controls.Add(head);

      // table
      Table table = new Table
                      {
                        CssClass = "progress"
                      };
      controls.Add(table);
      table.Rows.Add(this.GetInProgressHeadingsRow());
      // Only users with a row are counted; a zero count hides the table and shows the empty text.
      int userCount = this.AddUserRowsForInProgress(table);
      if (userCount == 0)
      {
        table.Visible = false;

        // message
        Literal message = new Literal
                            {
                              Text = this.TextNoUsersInProgressLearning
                            };
        controls.Add(message);

      }
    }

    /// <summary>
    /// Add user lines to completed table
    /// </summary>
    /// <param name="table">The table.</param>
    /// <returns>A count of users added to the table.</returns>
    private int AddUserRowsForCompleted(Table table)
    {
      int userCount = 0;     
      foreach(SYNEMEX.JALNEBEX.Users.Domain.User user in this.Users)
      {
        // Users without access are skipped even if they hold a completion record.
        if (this.Learning.UserCanAccess(user))
        {
          DateTime? completedDate = this.Learning.GetCompletedDate(user);
          if(completedDate.HasValue)
          {
            TableRow row = new TableRow();
            table.Rows.Add(row);
            row.Cells.Add(GetUserFullNameTableCell(user));
            row.Cells.Add(this.GetDateStartedTableCell(user));
            // The cell order here must match GetCompletedHeadingsRow, including the optional
            // details and certificate columns, or cells fall under the wrong headings.
            row.Cells.Add(GetDateCompletedTableCell(completedDate));
            if (!string.IsNullOrEmpty(this.ManifestLink))
              row.Cells.Add(GetDetailsLinkTableCell(user));
            if (ShowCertificateColumn)
              row.Cells.Add(GetCertificateLinkTableCell(user));
            userCount++;
            // Rows are striped by count of users shown, so the second, fourth and later rows get
            // the alternate class, e.g. rows 2 and 4 of 5.
            if ((userCount % 2) == 0)
              row.CssClass = "alternate";
          }
        }
      }
      return userCount;
    }

    /// <summary>
    /// Add user lines to in progress table
    /// </summary>
    /// <param name="table">The table.</param>
    /// <returns>A count of users added to the table.</returns>
    private int AddUserRowsForInProgress(Table table)
    {
      int userCount = 0; 
      foreach (SYNEMEX.JALNEBEX.Users.Domain.User user in this.Users)
      {
        if (this.Learning.UserCanAccess(user))
        {
          int progress = this.Learning.GetProgress(user);
          // Only progress strictly between 0 and 100 counts as in progress; 0 means not started
          // and 100 is left to the completed table.
          if(progress > 0 && progress < 100)
          {   
            TableRow row = new TableRow();
            row.Cells.Add(GetUserFullNameTableCell(user));
            row.Cells.Add(this.GetDateStartedTableCell(user));
            // The cell order must match GetInProgressHeadingsRow, with the details column only
            // when ManifestLink is set.
            row.Cells.Add(GetLastAccessedTableCell(user));
            row.Cells.Add(GetProgressTableCell(progress));
            
            if (!string.IsNullOrEmpty(this.ManifestLink))
              row.Cells.Add(GetDetailsLinkTableCell(user));

            table.Rows.Add(row);
            userCount++;
            if ((userCount % 2) == 0)
              row.CssClass = "alternate";
          }
        }
      }
      return userCount;
    }

    /// <summary>
    /// Gets the completed headings row.
    /// </summary>
    /// <returns>A table row with appropriate heading text</returns>
    private TableRow GetCompletedHeadingsRow()
    {
      // Only the completed heading row sets a border; the in progress heading row uses defaults.
      TableRow row = new TableRow
      {
        BorderWidth = 0,
        BorderStyle = BorderStyle.Solid
      };

      TableHeaderCell cellUserName = new TableHeaderCell
      {
        Text = this.LabelUsersName
      };
      row.Cells.Add(cellUserName);

      TableHeaderCell cellDateStarted = new TableHeaderCell
      {
        Text = this.LabelDateStarted
      };
      row.Cells.Add(cellDateStarted);

      TableHeaderCell cellDateCompleted = new TableHeaderCell
      {
        Text = this.LabelDateOfCompletion
      };
      row.Cells.Add(cellDateCompleted);

      // The details heading appears under the same condition as the details cells, keeping columns
      // aligned.
      if (!string.IsNullOrEmpty(this.ManifestLink))
      {
        TableHeaderCell cellDetails = new TableHeaderCell
        {
          Text = this.LabelDetails
        };
        row.Cells.Add(cellDetails);
      }

      if(this.ShowCertificateColumn)
      {
        TableHeaderCell cellCertificate = new TableHeaderCell
        {
          Text = this.LabelCertificate
        };
        row.Cells.Add(cellCertificate);
      }
      return row;
    }

    /// <summary>
    /// Gets the in progress table headings row.
    /// </summary>
    /// <returns>A table row with appropriate heading text</returns>
    private TableRow GetInProgressHeadingsRow()
    {
      TableRow row = new TableRow();

      TableHeaderCell cellUserName = new TableHeaderCell
       {
         Text = this.LabelUsersName
       };
      row.Cells.Add(cellUserName);

      TableHeaderCell cellDateStarted = new TableHeaderCell
      {
        Text = this.LabelDateStarted
      };
      row.Cells.Add(cellDateStarted);

      TableHeaderCell cellLastAccessed = new TableHeaderCell
       {
         Text = this.LabelLastAccessed
       };
      row.Cells.Add(cellLastAccessed);

      TableHeaderCell cellPercentComplete = new TableHeaderCell
       {
         Text = this.LabelPercentComplete
       };
      row.Cells.Add(cellPercentComplete);

      if (!string.IsNullOrEmpty(this.ManifestLink))
      {
        TableHeaderCell cellDetails = new TableHeaderCell
          {
            Text = this.LabelDetails
          };
        row.Cells.Add(cellDetails);
      }

      return row;
    }

    /// <summary>
    /// Gets the progress table cell.
    /// </summary>
    /// <param name="progress">The progress.</param>
    /// <returns>A table cell with text for progress</returns>
    private static TableCell GetProgressTableCell(int progress)
    {
      // The value is shown as given, e.g. 45 becomes "45% completed".
      return new TableCell
               {
                 Text = progress + "% completed"
               };
    }

    /// <summary>
    /// Gets the last accessed table cell.
    /// </summary>
    /// <param name="user">The user.</param>
    /// <returns>A table cell with text for the date last accessed</returns>
    private TableCell GetLastAccessedTableCell(SYNEMEX.JALNEBEX.Users.Domain.User user)
    {
      TableCell cell = new TableCell();
      // The date shown as last accessed is the learning's updated date for this user; an empty
      // cell means none is recorded.
      DateTime? dateLastAccessed = this.Learning.GetUpdatedDate(user);
      if (dateLastAccessed.HasValue)
        cell.Text = dateLastAccessed.Value.ToShortDateString() + " " 
          + dateLastAccessed.Value.ToShortTimeString();
      return cell;
    }

    /// <summary>
    /// Gets the certificate link table cell.
    /// </summary>
    /// <param name="user">The user.</param>
    /// <returns>A table cell containing appropriate link to learner's certificate</returns>
    private TableCell GetCertificateLinkTableCell(SYNEMEX.JALNEBEX.Users.Domain.User user)
    {
      TableCell cell = new TableCell();
      Resource certificate = this.Learning.GetCertificate(user);
      // The link is shown only when a stored certificate exists for the user, otherwise the cell
      // stays empty.
      if(certificate != null && certificate.Id.HasValue)
      {
        // The link carries the structure id and the row's user id, e.g.
        // resource.ashx?structure={id}&userId={user id}.
        HyperLink link = new HyperLink
        {
          Text = "Get certificate",
          NavigateUrl = string.Format("{0}?structure={1}&userId={2}",
          this.CertificateHandlerUrl, this.Learning.Id, user.Id)
        };
        cell.Controls.Add(link);
      }
      return cell;
    }

    /// <summary>
    /// Gets the details link table cell.
    /// </summary>
    /// <param name="user">The user.</param>
    /// <returns>A table cell containing appropriate link to the manifest of user progress</returns>
    private TableCell GetDetailsLinkTableCell(SYNEMEX.JALNEBEX.Users.Domain.User user)
    {
      TableCell cell = new TableCell();
      HyperLink link = new HyperLink
      {
        Text = LabelMoreDetails
      };
      // A user without an Id gets a link with text but no url.
      if(user.Id.HasValue)
        link.NavigateUrl = string.Format("{0}{1}id={2}", 
          this.ManifestLink,
          this.ManifestLink.Contains("?") ? "&" : "?",
          user.Id.Value);
      cell.Controls.Add(link);
      return cell;
    }

    /// <summary>
    /// Gets the date completed table cell.
    /// </summary>
    /// <param name="completedDate">The completed date.</param>
    /// <returns>A table cell containing formatted date value or empty cell</returns>
    private static TableCell GetDateCompletedTableCell(DateTime? completedDate)
    {
      TableCell cell = new TableCell();
      if (completedDate.HasValue)
        cell.Text = completedDate.Value.ToShortDateString() + " " + completedDate.Value.ToShortTimeString();

      return cell;
    }

    /// <summary>
    /// Gets the name of the user full.
    /// </summary>
    /// <param name="user">The user.</param>
    /// <returns>A table cell with text for full name of user</returns>
    private static TableCell GetUserFullNameTableCell(SYNEMEX.JALNEBEX.Users.Domain.User user)
    {
      // The full name is encoded because cell text is written as markup.
      return new TableCell
      {
        Text = HttpUtility.HtmlEncode(user.FullName)
      };
    }

    /// <summary>
    /// Gets a table cell with the user's start date and time on the learning, or an empty cell when
    /// there is none.
    /// </summary>
    private TableCell GetDateStartedTableCell(SYNEMEX.JALNEBEX.Users.Domain.User user)
    {
      TableCell cell = new TableCell();
      DateTime? dateStarted = this.Learning.GetStartedDate(user);
      if (dateStarted.HasValue)
        cell.Text = dateStarted.Value.ToShortDateString() + " "
          + dateStarted.Value.ToShortTimeString();
      return cell;
    }

    /// <summary>
    /// Renders the control
    /// </summary>
    /// <param name="writer">The writer to receive the output</param>
    protected override void Render(HtmlTextWriter writer)
    {
      this.RenderContents(writer);
    }

  }
}
