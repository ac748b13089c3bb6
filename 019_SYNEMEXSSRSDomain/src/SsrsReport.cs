using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Library.Base;
using SYNEMEX.Library.Domain;
using SYNEMEX.SSRS.Domain.DataContracts;
using SYNEMEX.SSRS.Domain.ReportingService2010;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace SYNEMEX.SSRS.Domain
{
    /// <summary>
    /// A stored report definition. It holds the display settings, the server-side report name and
    /// the server link. It saves and loads itself through the data store and runs the report
    /// through its SsrsServer.
    /// </summary>
    [Serializable]
    public class SsrsReport : ISynemexIdentifiable, IPartiallyReadOnlyObject
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="SsrsReport"/> class.
        /// </summary>
        public SsrsReport()
        {
            // [DefaultValue] only describes a default to designers and serializers and assigns
            // nothing. The starting value of a property comes only from this constructor.
            Visible = true;
            ShowToolbar = true;
            ParameterOption = ReportParameterDisplayOptions.BasicParameters;
        }
        #endregion

        #region Properties

        /// <summary>
        /// A null Id means the report has not been stored yet. Save creates it and assigns the Id.
        /// </summary>
        [Key]
        [Display(AutoGenerateField = false)]
        public Guid? Id { get; set; }

        [Display(AutoGenerateField = true, Description = "The name of this report", Name = "Name", ShortName = "Name", Order = 1)]
        [MaxLength(50)]
        [Required(ErrorMessage = "Please enter a name")]
        public string Name { get; set; }

        [Display(AutoGenerateField = true, Description = "A brief description of this report", Name = "Description", ShortName = "Description", Order = 2)]
        [MaxLength(500)]
        public string Description { get; set; }

        [Display(AutoGenerateField = true, Description = "The css style to use when displaying the report", Name = "Css Style", ShortName = "CssStyle", Order = 3)]
        [MaxLength(50)]
        public string CssStyle { get; set; }

        /// <summary>
        /// Despite the property name, this holds the report's name on the server, as the display
        /// name says.
        /// </summary>
        [Display(AutoGenerateField = true, Description = "The name of the report on the SSRS Server", Name = "Report Name", ShortName = "ReportName", Order = 4)]
        [MaxLength(100)]
        [Required(ErrorMessage = "Please enter the name of the report on the server")]
        public string ReportType { get; set; }

        [Display(AutoGenerateField = false)]
        public string RemoteId { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime ModifiedDate { get; set; }

        [Display(AutoGenerateField = false)]
        public string PersistentProperty { get; set; }

        [Display(AutoGenerateField = true, Description = "Are report snapshots enabled for this report on the report server", Name = "Snapshot Enabled", ShortName = "SnapshotEnabled", Order = 8)]
        [MaxLength(100)]
        public bool SnapshotEnabled { get; private set; }

        [Display(AutoGenerateField = true, Description = "How to display parameters for the report.", Name = "Parameter Option", ShortName = "Parameter Option", Order = 5)]
        [DefaultValue(ReportParameterDisplayOptions.BasicParameters)]
        public ReportParameterDisplayOptions ParameterOption { get; set; }

        [Display(AutoGenerateField = true, Description = "Should this report be shown in lists", Name = "Visible", ShortName = "Visible", Order = 9)]
        [DefaultValue(true)]
        public bool Visible { get; set; }

        [Display(AutoGenerateField = true, Description = "Show the toolbar when displaying the report.  If this is false, a report needs to only have one page, as you will not be able to change the current page. ", Name = "Show Toolbar", ShortName = "ShowToolbar", Order = 6)]
        [DefaultValue(true)]
        public bool ShowToolbar { get; set; }

        [Display(AutoGenerateField = true, Description = "The SSSRS Server for this report", Name = "Report Server", ShortName = "ReportServer", Order = 7)]
        [Required(ErrorMessage = "Please select a server for this report")]
        public virtual SsrsServer SsrsServer { get; set; }

        /// <summary>
        /// Loaded from SsrsServer on first read and cached for the life of this instance. Nothing
        /// in this class resets the cache, so later changes on the server are not picked up here.
        /// SsrsServer must be set before the first read.
        /// </summary>
        private List<SSRSParameter> _parameters;
        /// <summary>
        /// The parameters required to execute this report
        /// </summary>
        public List<SSRSParameter> Parameters
        {
            get
            {
                if (_parameters == null)
                {
                    _parameters = this.SsrsServer.GetParameters(this);
                }
                return _parameters;
            }
        }

        #endregion

        /// <summary>
        /// Returns the extension without a leading dot, for example "pdf" for PDF. NULL and any
        /// unlisted value give an empty string.
        /// </summary>
        public static string RenderTypeToFileExtension(ReportRenderType renderType)
        {

            switch (renderType)
            {
                case ReportRenderType.PDF:
                    return "pdf";
                case ReportRenderType.CSV:
                    return "csv";
                case ReportRenderType.XML:
                    return "xml";
                case ReportRenderType.EXCEL:
                    return "xls";
                case ReportRenderType.WORD:
                    return "doc";
                case ReportRenderType.IMAGE:
                    return "png";
                case ReportRenderType.HTML40:
                // Both HTML versions share one extension.
                case ReportRenderType.HTML32:
                    return "html";
                case ReportRenderType.MHTML:
                    return "mhtml";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Keep these cases in step with RenderTypeToFileExtension, so a file's MIME type matches
        /// its extension. NULL and any unlisted value give an empty string.
        /// </summary>
        public static string RenderTypeToMimeType(ReportRenderType renderType)
        {

            switch (renderType)
            {
                case ReportRenderType.PDF:
                    return "application/pdf";
                case ReportRenderType.XML:
                    return "application/xml";
                case ReportRenderType.EXCEL:
                    return "application/vnd.ms-excel";
                case ReportRenderType.CSV:
                    return "text/csv";
                case ReportRenderType.IMAGE:
                    return "image/png";
                case ReportRenderType.WORD:
                    return "application/msword";
                case ReportRenderType.HTML40:
                case ReportRenderType.HTML32:
                    return "text/html";
                case ReportRenderType.MHTML:
                    return "multipart/related";
                default:
                    return string.Empty;
            }
        }

        #region WCF Service Helpers
        /// <summary>
        /// Resolved from the container on every access, so the data store is not held between
        /// calls.
        /// </summary>
        private static ISsrsDao SsrsDao => (ISsrsDao)IoC.Resolve<ISsrsDao>();

        /// <summary>
        /// Saves the the data sources' collection to the data store.
        /// </summary>
        public void Save()
        {
            // check for read only access
            if (SsrsDao.AccessLevel == AccessLevelType.ReadOnly)
            {
                // In read-only mode nothing is written and no error is raised. A new report keeps
                // a null Id.
                return;
            }

            // The first save stores the new Id, so any later Save call updates the same record.
            if (Id.HasValue)
            {
                // update
                SsrsDao.Update(this);
            }
            else
            {
                //create
                Id = SsrsDao.Create(this);
            }
        }

        /// <summary>
        /// Returns an instance of the object given the Guid.
        /// </summary>
        /// <param name="id">The unique Guid id of the object to load</param>
        /// <returns>Object of type <see cref="SsrsReport"/></returns>
        public static SsrsReport GetById(Guid id)
        {
            return SsrsDao.GetById(id);
        }

        /// <summary>
        /// Returns an instance of the object given the report type.
        /// </summary>
        /// <param name="reportType">The report type of the object to return</param>
        /// <returns>Object of type <see cref="SsrsReport"/>if found, null otherwise.</returns>
        public static SsrsReport GetByReportType(string reportType)
        {
            return SsrsDao.GetByReportType(reportType);
        }

        public static List<SsrsReport> GetAll(bool includeNotVisible = false)
        {
            return SsrsDao.GetAll(includeNotVisible);
        }

        /// <summary>
        /// Deletes all Ssrs reports objects from the data store
        /// </summary>
        public static void DeleteAll()
        {
            // check for read only access
            if (SsrsDao.AccessLevel == AccessLevelType.ReadOnly)
            {
                // In read-only mode this returns quietly and deletes nothing.
                return;
            }
            SsrsDao.DeleteAll();
        }

        /// <summary>
        /// Gets the fully qualified type of the current object.  Used for generic methods that get by Id.
        /// </summary>
        /// <returns>The fully qualified type of the Current object</returns>
        public string GetQualifiedObjectType()
        {
            // Assembly-qualified so that Type.GetType can locate the type again from this string.
            return GetType().AssemblyQualifiedName;
        }

        /// <summary>
        /// Gets the Id of the current object.
        /// </summary>
        /// <returns>The Id (Guid) of the current object, returns null otherwise.</returns>
        public Guid? GetObjectId()
        {
            return Id;
        }

        /// <summary>
        /// Gets an object from the data source corresponding to the given Guid.
        /// </summary>
        /// <param name="id">The Id of the object that needs to be retrieved</param>
        /// <returns>The <see cref="ISynemexIdentifiable"/> object with the given Guid, null otherwise.</returns>
        public ISynemexIdentifiable GetObjectById(Guid id)
        {
            return GetById(id);
        }

        /// <summary>
        /// Gets a list of of objects corresponding to the list of given Id's.
        /// </summary>
        /// <param name="ids">The Id's of the objects that need to be retrieved</param>
        /// <returns>The list of <see cref="ISynemexIdentifiable"/> object with the given Guid's</returns>
        public List<ISynemexIdentifiable> GetCollectionByIds(List<Guid> ids)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Deletes the current object from the data store.
        /// </summary>
        public void Delete()
        {
            // A report that was never saved has no record, so nothing is deleted.
            // In read-only mode this returns quietly and deletes nothing.
            if (Id.HasValue && SsrsDao.AccessLevel != AccessLevelType.ReadOnly)
            {
                SsrsDao.Delete(Id.Value);
            }
        }

        #endregion

        /// <summary>
        /// Enum used to store the type of report rendering.
        /// </summary>
        public enum ReportRenderType
        {
            /// <summary>
            /// Only PDF is numbered explicitly, and the rest follow in sequence. Inserting or
            /// reordering members changes the numeric values of those after them, so add new
            /// formats only at the end. NULL stands for "no format" and maps to empty strings.
            /// </summary>
            PDF = 0,
            XML,
            IMAGE,
            CSV,
            HTML40,
            HTML32,
            MHTML,
            EXCEL,
            WORD,
            NULL
        }

        /// <summary>
        /// Enum for Metadata
        /// </summary>
        public enum ReportMetadata
        {
            Parameter = 0
        }

        /// <summary>
        /// Displaying Options for Parameters
        /// </summary>
        public enum ReportParameterDisplayOptions
        {
            /// <summary>
            /// Choose HideParameters only if every parameter has a default value, because the user
            /// gets no chance to enter values.
            /// </summary>
            [Display(Name = "Hide Parameters", Description = "Do not display the parameters.  A report needs to have default values for all parameters before selecting this.")]
            HideParameters = 0,
            [Display(Name = "Basic Parameters", Description = "Display this report with basic SSRS paramaters.")]
            BasicParameters = 1,
            [Display(Name = "Advanced Parameters", Description = "Display this report with advanced paramaters.  Reports using complex filters require this.")]
            AdvancedParameters = 2
        }

        /// <summary>
        /// Enumerated list of SsrsReport relationhip link names used in the database.
        /// </summary>
        public enum SsrsReportRelationhipLinkNames
        {
            /// <summary>
            /// The name of the Ssrs that links the server to the report.
            /// </summary>
            ReportServer
        }

        [Obsolete("Set the reports SSRS server instead.")]
        public void CreateReportServerRelationshipLink(SsrsReport report, SsrsServer server)
        {
            // Only fills in a missing server; an existing server is kept. The report is saved
            // straight away, so in read-only mode the change is not stored.
            if (report.SsrsServer == null)
            {
                report.SsrsServer = server;
                report.Save();
            }
        }

        /// <summary>
        /// Gets the SSRS Server for the given report.
        /// </summary>
        /// <param name="ssrsReport"></param>
        /// <returns></returns>
        [Obsolete("Set the reports SSRS server instead.")]
        public static SsrsServer GetSsrsReportServer(SsrsReport ssrsReport)
        {
            SsrsServer server = ssrsReport.SsrsServer;

            // When the property is unset, the server is looked up through relationship links. Only
            // the first link's target is used, and any further links are ignored.
            if (server == null)
            {
                List<RelationshipLink> links =
                    RelationshipLink.GetBySourceObjectAndLinkName(ssrsReport, SsrsReportRelationhipLinkNames.ReportServer);

                if (links != null && links.Count > 0)
                {
                    List<Guid> reportIds = links.ConvertAll(s => s.TargetObjectId);

                    if (reportIds.Count > 0)
                    {
                        server = SsrsServer.GetById(reportIds[0]);
                    }
                }
            }
            return server;
        }

        /// <summary>
        /// Returns an instance of the objects given the report server.
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        public static List<SsrsReport> GetByReportServer(SsrsServer server)
        {
            return SsrsDao.GetByReportServer(server);
        }

        /// <summary>
        /// Executes a ssrs report with the given ssrs server.
        /// </summary>
        /// <param name="renderType">Render type of the report.</param>
        /// <param name="parameters"></param>
        public byte[] Execute(ReportRenderType renderType, Dictionary<string,string> parameters = null)
        {
            // Needs SsrsServer to be set. Parameters may be null.
            return SsrsServer.ExecuteReport(this, renderType, parameters);
        }

        /// <summary>
        ///  Executes a ssrs report.
        /// </summary>
        /// <param name="renderType">Render type of the report.</param>
        /// <param name="parameters"></param>
        public async Task<byte[]> ExecuteAsync(ReportRenderType renderType, Dictionary<string, string> parameters = null)
        {
            return await SsrsServer.ExecuteReportAsync(this, renderType, parameters);
        }

        /// <summary>
        /// Updates the parameters.
        /// </summary>
        public void UpdateParameters()
        {
            SsrsServer.UpdateParameters(this);
        }

        /// <summary>
        /// Gets the access level of this object.
        /// </summary>
        public AccessLevelType AccessLevel => SsrsDao.AccessLevel;

        /// <summary>
        /// Gets a list of editable properties of this object.  If the object is completely
        /// read only, this list will be empty. If it is partially read only, then this list
        /// will contain the properties that are allowed to be edited.  If the object is
        /// write only, then this list will be null / empty.
        /// </summary>
        public List<string> EditableProperties => SsrsDao.EditableProperties;
    }
}
