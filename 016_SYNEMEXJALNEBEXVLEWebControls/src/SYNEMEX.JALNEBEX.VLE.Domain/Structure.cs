using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Xml.XPath;
using SYNEMEX.Compression.Zip;
using SYNEMEX.JALNEBEX.InputOutput.Domain;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain.DataContracts;
using SYNEMEX.Library.Domain;

namespace SYNEMEX.JALNEBEX.VLE.Domain
{
    /// <summary>
    /// An element of the learning area: a container (HasManifest false) holding other structures,
    /// or a piece of learning (HasManifest true) whose SCORM/IMS content lies in its own content
    /// folder (LocationFull, served at LocationVirtual) with an imsmanifest.xml. Learning is given to
    /// users and user groups by assignment; assigning a container gives everything below it.
    /// Data access goes through the IStructureDao registered in IoC. Settings (appSettings):
    /// VLE.ContentFolder, the virtual folder holding one content folder a structure (default
    /// ~/vle/content/); VLE.ResourceHandler, the handler serving stored images (default
    /// resource.ashx).
    /// </summary>
    public class Structure : ISynemexIdentifiable
    {
        public const string QualifiedObjectType = "SYNEMEX.JALNEBEX.VLE.Domain.Structure, SYNEMEX.JALNEBEX.VLE.WebControls";
        public const string ManifestFileName = "imsmanifest.xml";

        private List<Structure> _children;
        private Stream _thumbnailStream, _accreditationLogoStream, _signatureImageStream;
        private bool _thumbnailChanged, _accreditationLogoChanged, _signatureImageChanged;

        #region Stored properties

        public Guid? Id { get; set; }
        public Guid? Parent { get; set; }
        public string Name { get; set; }
        public string ShortDescription { get; set; }
        public string Description { get; set; }
        public bool HasManifest { get; set; }
        public bool Ready { get; set; }
        public int Ordinal { get; set; }
        public DateTime DateAdded { get; set; }
        public decimal Cost { get; set; }
        public TimeSpan? EstimatedDuration { get; set; }
        public string SurveyLink { get; set; }
        public bool EnableIos { get; set; }
        public Guid? CompendleCourseId { get; set; }

        public bool CertificateCompletion { get; set; }
        public bool CertificateMastery { get; set; }
        public string CertificateText { get; set; }
        public bool CertificateShowOrgName { get; set; }
        public bool CertificateShowStudentNumber { get; set; }
        public bool ThisIsToCertifyCheck { get; set; }
        public string ThisIsToCertifyText { get; set; }
        public bool AccreditationCheck { get; set; }
        public string AccreditationText { get; set; }
        public string AuthoriserName { get; set; }
        public string CertificateBackgroundPath { get; set; }
        public bool UpdatesLearningLog { get; set; }
        public string LearningLogText { get; set; }

        public Guid? ThumbnailId { get; set; }
        public Guid? AccreditationLogoId { get; set; }
        public Guid? SignatureImageId { get; set; }

        #endregion

        #region Derived properties

        public bool HasSurveyLink
        {
            get { return !string.IsNullOrEmpty(SurveyLink); }
        }

        /// <summary>
        /// The structures directly below this one (in no particular order).
        /// </summary>
        public List<Structure> Children
        {
            get
            {
                if (_children == null)
                {
                    _children = Id.HasValue
                        ? Dao.GetAll(StructureOrder.Ordinal).Where(s => s.Parent == Id).ToList()
                        : new List<Structure>();
                }
                return _children;
            }
        }

        /// <summary>
        /// The virtual path of the content folder, ending with a slash.
        /// </summary>
        public string LocationVirtual
        {
            get { return ContentFolder + Id + "/"; }
        }

        /// <summary>
        /// The physical path of the content folder, ending with a directory separator.
        /// </summary>
        public string LocationFull
        {
            get { return MapPath(LocationVirtual).TrimEnd('/', '\\') + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The imsmanifest.xml of the content folder, read afresh on each call; null while there is
        /// none.
        /// </summary>
        public XPathDocument Manifest
        {
            get
            {
                if (!Id.HasValue) return null;
                var path = Path.Combine(LocationFull, ManifestFileName);
                return File.Exists(path) ? new XPathDocument(path) : null;
            }
        }

        public Resource Thumbnail
        {
            get { return GetResource(ThumbnailId); }
        }

        public Resource AccreditationLogo
        {
            get { return GetResource(AccreditationLogoId); }
        }

        public Resource SignatureImage
        {
            get { return GetResource(SignatureImageId); }
        }

        /// <summary>
        /// An img tag for the thumbnail, or an empty string when there is none.
        /// </summary>
        public string ThumbnailTag
        {
            get { return ImageTag(ThumbnailId); }
        }

        public string AccreditationLogoTag
        {
            get { return ImageTag(AccreditationLogoId); }
        }

        public string SignatureImageTag
        {
            get { return ImageTag(SignatureImageId); }
        }

        /// <summary>
        /// A new thumbnail image, stored by Save; null removes the thumbnail.
        /// </summary>
        public Stream ThumbnailStream
        {
            get { return _thumbnailStream; }
            set { _thumbnailStream = value; _thumbnailChanged = true; }
        }

        public Stream AccreditationLogoStream
        {
            get { return _accreditationLogoStream; }
            set { _accreditationLogoStream = value; _accreditationLogoChanged = true; }
        }

        public Stream SignatureImageStream
        {
            get { return _signatureImageStream; }
            set { _signatureImageStream = value; _signatureImageChanged = true; }
        }

        #endregion

        #region Finding structures

        private static IStructureDao Dao
        {
            get { return IoC.Resolve<IStructureDao>(); }
        }

        /// <summary>
        /// Null when there is no such structure.
        /// </summary>
        public static Structure GetById(Guid id)
        {
            return Dao.GetById(id);
        }

        /// <summary>
        /// The learning whose manifest has an item with this identifier, or null.
        /// </summary>
        public static Structure GetBySco(string scoId)
        {
            return GetLeaves().FirstOrDefault(s => s.GetScoNames().ContainsKey(scoId));
        }

        public static List<Structure> GetTopLevel()
        {
            return GetTopLevel(StructureOrder.Ordinal);
        }

        /// <summary>
        /// The structures with no parent; orderBy is "ordinal ASC", "dateAdded ASC" or "name ASC".
        /// </summary>
        public static List<Structure> GetTopLevel(string orderBy)
        {
            var order = (orderBy ?? string.Empty).StartsWith("dateAdded", StringComparison.OrdinalIgnoreCase) ? StructureOrder.DateAdded
                : (orderBy ?? string.Empty).StartsWith("name", StringComparison.OrdinalIgnoreCase) ? StructureOrder.Title
                : StructureOrder.Ordinal;
            return GetTopLevel(order);
        }

        private static List<Structure> GetTopLevel(StructureOrder order)
        {
            return Dao.GetAll(order).Where(s => !s.Parent.HasValue).ToList();
        }

        /// <summary>
        /// Every piece of learning (structure with a manifest).
        /// </summary>
        public static List<Structure> GetLeaves()
        {
            return Dao.GetAll(StructureOrder.Ordinal).Where(s => s.HasManifest).ToList();
        }

        /// <summary>
        /// The top-level structures the user can reach: assigned to them (directly or through one
        /// of their groups) or holding something that is.
        /// </summary>
        public static List<Structure> GetTopLevelByUser(User user)
        {
            return Visible(AssignedTo(user), null);
        }

        /// <summary>
        /// The structures directly below parentId that the user can reach.
        /// </summary>
        public static List<Structure> GetByUser(User user, Guid parentId)
        {
            return Visible(AssignedTo(user), parentId);
        }

        public static List<Structure> GetTopLevelByUserGroup(UserGroup userGroup)
        {
            return Visible(AssignedTo(userGroup), null);
        }

        public static List<Structure> GetByUserGroup(UserGroup userGroup, Guid parentId)
        {
            return Visible(AssignedTo(userGroup), parentId);
        }

        /// <summary>
        /// Every piece of learning the user can access.
        /// </summary>
        public static List<Structure> GetLeavesByUser(User user)
        {
            var assigned = AssignedTo(user);
            var all = Dao.GetAll(StructureOrder.Ordinal);
            return all.Where(s => s.HasManifest && CanAccess(s, all, assigned)).ToList();
        }

        /// <summary>
        /// Makes these structures the ones directly assigned to the user.
        /// </summary>
        public static void AssignUser(IEnumerable<Guid> structureIds, User user)
        {
            Dao.SetUserAssignments(user.Id.Value, structureIds);
        }

        /// <summary>
        /// Makes these structures the ones assigned to the user group.
        /// </summary>
        public static void AssignUserGroup(IEnumerable<Guid> structureIds, UserGroup userGroup)
        {
            Dao.SetUserGroupAssignments(userGroup.Id.Value, structureIds);
        }

        public static int SortByDateAdded(Structure x, Structure y)
        {
            return x.DateAdded.CompareTo(y.DateAdded);
        }

        public static int SortByTitle(Structure x, Structure y)
        {
            return string.Compare(x.Name, y.Name, StringComparison.CurrentCultureIgnoreCase);
        }

        public static int SortByOrdinal(Structure x, Structure y)
        {
            return x.Ordinal.CompareTo(y.Ordinal);
        }

        #endregion

        #region Saving

        /// <summary>
        /// Stores the structure (a new one gets its Id and DateAdded) with any new or removed
        /// images.
        /// </summary>
        public void Save()
        {
            if (!Id.HasValue)
            {
                DateAdded = DateTime.Now;
            }
            ThumbnailId = SaveImage("thumbnail", ThumbnailId, _thumbnailChanged, _thumbnailStream);
            AccreditationLogoId = SaveImage("accreditationlogo", AccreditationLogoId, _accreditationLogoChanged, _accreditationLogoStream);
            SignatureImageId = SaveImage("signature", SignatureImageId, _signatureImageChanged, _signatureImageStream);
            _thumbnailChanged = _accreditationLogoChanged = _signatureImageChanged = false;
            Dao.Save(this);
        }

        /// <summary>
        /// Deletes the structure, its images and its content folder.
        /// </summary>
        public void Delete()
        {
            if (!Id.HasValue) return;
            foreach (var resourceId in new[] { ThumbnailId, AccreditationLogoId, SignatureImageId }.Where(r => r.HasValue))
            {
                Dao.DeleteResource(resourceId.Value);
            }
            if (HasManifest && Directory.Exists(LocationFull))
            {
                Directory.Delete(LocationFull, true);
            }
            Dao.Delete(Id.Value);
        }

        /// <summary>
        /// Forgets the anonymous runs recorded while the structure was last verified.
        /// </summary>
        public void ResetVerification()
        {
            if (Id.HasValue) Dao.DeleteEntries(Id.Value, null);
        }

        /// <summary>
        /// Deletes the entries of SCOs the manifest no longer has.
        /// </summary>
        public void RemoveOldEntries()
        {
            if (!Id.HasValue) return;
            var scos = GetScoNames();
            foreach (var scoId in Dao.GetEntries(Id.Value).Select(e => e.ScoId).Distinct().Where(s => !scos.ContainsKey(s)).ToList())
            {
                Dao.DeleteEntries(Id.Value, scoId);
            }
        }

        /// <summary>
        /// The content folder packed as a zip file, folders kept.
        /// </summary>
        public byte[] CreateZipPackage()
        {
            var streams = new List<Stream>();
            try
            {
                using (var zip = new ZipFile())
                using (var output = new MemoryStream())
                {
                    if (Directory.Exists(LocationFull))
                    {
                        foreach (var file in Directory.GetFiles(LocationFull, "*", SearchOption.AllDirectories))
                        {
                            var folder = Path.GetDirectoryName(file.Substring(LocationFull.Length));
                            var stream = File.OpenRead(file);
                            streams.Add(stream);
                            zip.AddFileStream(Path.GetFileName(file), folder ?? string.Empty, stream);
                        }
                    }
                    zip.Save(output);
                    return output.ToArray();
                }
            }
            finally
            {
                streams.ForEach(s => s.Dispose());
            }
        }

        #endregion

        #region Assignment and access

        public bool UserCanAccess(User user)
        {
            return Id.HasValue && CanAccess(this, Dao.GetAll(StructureOrder.Ordinal), AssignedTo(user));
        }

        public bool UserIsDirectlyAssigned(User user)
        {
            return Id.HasValue && user.Id.HasValue && Dao.GetAssignedStructureIds(user.Id, new Guid[0]).Contains(Id.Value);
        }

        public bool UserGroupIsDirectlyAssigned(UserGroup userGroup)
        {
            return Id.HasValue && AssignedTo(userGroup).Contains(Id.Value);
        }

        /// <summary>
        /// The members of the group who can access this structure.
        /// </summary>
        public int CountUsersByUserGroup(UserGroup userGroup)
        {
            return UsersOf(userGroup).Count;
        }

        private static HashSet<Guid> AssignedTo(User user)
        {
            if (user == null || !user.Id.HasValue) return new HashSet<Guid>();
            var groupIds = UserGroup.GetGroupsForUser(user).Where(g => g.Id.HasValue).Select(g => g.Id.Value);
            return new HashSet<Guid>(Dao.GetAssignedStructureIds(user.Id, groupIds));
        }

        private static HashSet<Guid> AssignedTo(UserGroup userGroup)
        {
            if (userGroup == null || !userGroup.Id.HasValue) return new HashSet<Guid>();
            return new HashSet<Guid>(Dao.GetAssignedStructureIds(null, new[] { userGroup.Id.Value }));
        }

        /// <summary>
        /// Assigned itself or below an assigned container.
        /// </summary>
        private static bool CanAccess(Structure structure, List<Structure> all, HashSet<Guid> assigned)
        {
            for (var current = structure; current != null; current = current.Parent.HasValue ? all.FirstOrDefault(s => s.Id == current.Parent) : null)
            {
                if (current.Id.HasValue && assigned.Contains(current.Id.Value)) return true;
            }
            return false;
        }

        private static bool CanReach(Structure structure, List<Structure> all, HashSet<Guid> assigned)
        {
            return CanAccess(structure, all, assigned) || all.Any(s => s.Parent.HasValue && s.Parent == structure.Id && CanReach(s, all, assigned));
        }

        private static List<Structure> Visible(HashSet<Guid> assigned, Guid? parentId)
        {
            var all = Dao.GetAll(StructureOrder.Ordinal);
            return all.Where(s => s.Parent == parentId && CanReach(s, all, assigned)).ToList();
        }

        private List<User> UsersOf(UserGroup userGroup)
        {
            var all = Dao.GetAll(StructureOrder.Ordinal);
            return userGroup.GetUsers().Where(u => CanAccess(this, all, AssignedTo(u))).ToList();
        }

        #endregion

        #region Progress

        /// <summary>
        /// The SCOs of the manifest: item identifier to title, in manifest order.
        /// </summary>
        public Dictionary<string, string> GetScoNames()
        {
            var names = new Dictionary<string, string>();
            var manifest = Manifest;
            if (manifest == null) return names;
            var items = manifest.CreateNavigator().Select("//*[local-name()='organization']//*[local-name()='item'][@identifierref]");
            while (items.MoveNext())
            {
                var id = items.Current.GetAttribute("identifier", string.Empty);
                var title = items.Current.SelectSingleNode("*[local-name()='title']");
                if (!names.ContainsKey(id)) names.Add(id, title == null ? id : title.Value.Trim());
            }
            return names;
        }

        /// <summary>
        /// The number of SCOs a learner has to finish.
        /// </summary>
        public int CountEntries()
        {
            return GetScoNames().Count;
        }

        public int GetProgress(User user)
        {
            return user.Id.HasValue ? GetProgress(user.Id.Value) : 0;
        }

        /// <summary>
        /// As GetProgress(User), counting only SCOs finished between the dates given.
        /// </summary>
        public int GetProgress(User user, DateTime? from, DateTime? to)
        {
            return user.Id.HasValue ? Progress(user.Id.Value, from, to) : 0;
        }

        /// <summary>
        /// The percentage (0 to 100) of the SCOs the learner has completed or passed; for a
        /// container, the mean of its children's.
        /// </summary>
        public int GetProgress(Guid userId)
        {
            return Progress(userId, null, null);
        }

        private int Progress(Guid userId, DateTime? from, DateTime? to)
        {
            if (!HasManifest)
            {
                return Children.Count == 0 ? 0 : (int)Children.Average(c => c.Progress(userId, from, to));
            }
            var scos = GetScoNames();
            if (scos.Count == 0) return 0;
            var done = EntriesOf(userId)
                .Where(e => e.LessonStatus.IsDone() && scos.ContainsKey(e.ScoId)
                            && (!from.HasValue || e.Updated >= from.Value) && (!to.HasValue || e.Updated <= to.Value))
                .Select(e => e.ScoId).Distinct().Count();
            return done * 100 / scos.Count;
        }

        /// <summary>
        /// When the learner finished the last SCO, or null while progress is below 100.
        /// </summary>
        public DateTime? GetCompletedDate(User user)
        {
            if (!user.Id.HasValue || GetProgress(user.Id.Value) < 100) return null;
            var done = EntriesOf(user.Id.Value).Where(e => e.LessonStatus.IsDone()).ToList();
            return done.Count == 0 ? (DateTime?)null : done.Max(e => e.Updated);
        }

        public DateTime? GetStartedDate(User user)
        {
            var entries = user.Id.HasValue ? EntriesOf(user.Id.Value) : new List<ScoEntry>();
            return entries.Count == 0 ? (DateTime?)null : entries.Min(e => e.Started);
        }

        /// <summary>
        /// When the learner last did something in the learning, or null.
        /// </summary>
        public DateTime? GetUpdatedDate(User user)
        {
            var entries = user.Id.HasValue ? EntriesOf(user.Id.Value) : new List<ScoEntry>();
            return entries.Count == 0 ? (DateTime?)null : entries.Max(e => e.Updated);
        }

        public Dictionary<string, ScormLessonStatus> GetScoStatusByUser(User user)
        {
            var entries = user.Id.HasValue ? EntriesOf(user.Id.Value) : new List<ScoEntry>();
            return entries.GroupBy(e => e.ScoId)
                .ToDictionary(g => g.Key, g => g.OrderByDescending(e => e.Updated).First().LessonStatus);
        }

        /// <summary>
        /// Seconds spent in each SCO.
        /// </summary>
        public Dictionary<string, decimal> GetScoTimeSpentByUser(User user)
        {
            var entries = user.Id.HasValue ? EntriesOf(user.Id.Value) : new List<ScoEntry>();
            return entries.GroupBy(e => e.ScoId).ToDictionary(g => g.Key, g => g.Sum(e => e.TimeSpent));
        }

        /// <summary>
        /// For each SCO, how many of the group's members who can access the learning have
        /// completed or passed it.
        /// </summary>
        public Dictionary<string, double> GetScoStatusByUserGroup(UserGroup userGroup)
        {
            var members = new HashSet<Guid>(UsersOf(userGroup).Where(u => u.Id.HasValue).Select(u => u.Id.Value));
            var entries = Id.HasValue ? Dao.GetEntries(Id.Value) : new List<ScoEntry>();
            return entries.Where(e => e.UserId.HasValue && members.Contains(e.UserId.Value) && e.LessonStatus.IsDone())
                .GroupBy(e => e.ScoId)
                .ToDictionary(g => g.Key, g => (double)g.Select(e => e.UserId).Distinct().Count());
        }

        private List<ScoEntry> EntriesOf(Guid userId)
        {
            return Id.HasValue ? Dao.GetEntries(Id.Value).Where(e => e.UserId == userId).ToList() : new List<ScoEntry>();
        }

        #endregion

        #region Certificates

        /// <summary>
        /// The learner's stored certificate, or null.
        /// </summary>
        public Resource GetCertificate(User user)
        {
            if (!Id.HasValue || !user.Id.HasValue) return null;
            var resourceId = Dao.GetCertificateId(Id.Value, user.Id.Value);
            return resourceId.HasValue ? Dao.GetResource(resourceId.Value) : null;
        }

        /// <summary>
        /// The learner's certificate: the stored one, or a new PDF when they have earned it
        /// (completed everything with CertificateCompletion, passed everything with
        /// CertificateMastery); null when they have not.
        /// </summary>
        public Resource CreateCertificate(User user)
        {
            var existing = GetCertificate(user);
            if (existing != null || !Id.HasValue || !user.Id.HasValue) return existing;

            var scos = GetScoNames();
            var status = GetScoStatusByUser(user);
            var passedAll = scos.Count > 0 && scos.Keys.All(s => status.ContainsKey(s) && status[s] == ScormLessonStatus.Passed);
            if (!((CertificateCompletion && GetProgress(user) == 100) || (CertificateMastery && passedAll))) return null;

            var certificate = Certificate.Create(user, this, Name, CertificateText, GetCompletedDate(user) ?? DateTime.Now,
                CertificateShowStudentNumber, CertificateShowOrgName, AccreditationCheck, AccreditationText,
                ThisIsToCertifyCheck, ThisIsToCertifyText, CertificateBackgroundPath);
            certificate.Authoriser = AuthoriserName;
            var resource = new Resource { Id = Guid.NewGuid(), FileName = "certificate.pdf", FileData = new MemoryStream(certificate.RenderPdf()) };
            Dao.SaveResource(resource);
            Dao.SaveCertificateId(Id.Value, user.Id.Value, resource.Id.Value);
            return resource;
        }

        #endregion

        #region ISynemexIdentifiable

        public string GetQualifiedObjectType()
        {
            return QualifiedObjectType;
        }

        public Guid? GetObjectId()
        {
            return Id;
        }

        public ISynemexIdentifiable GetObjectById(Guid id)
        {
            return GetById(id);
        }

        public List<ISynemexIdentifiable> GetCollectionByIds(List<Guid> ids)
        {
            return ids.Select(GetById).Where(s => s != null).Cast<ISynemexIdentifiable>().ToList();
        }

        #endregion

        #region Helpers

        private static string ContentFolder
        {
            get
            {
                var folder = ConfigurationManager.AppSettings["VLE.ContentFolder"];
                if (string.IsNullOrEmpty(folder)) folder = "~/vle/content/";
                return folder.EndsWith("/") ? folder : folder + "/";
            }
        }

        /// <summary>
        /// A virtual path ("~/...") as a physical one: in the web application through its host,
        /// elsewhere below the application's base folder.
        /// </summary>
        private static string MapPath(string virtualPath)
        {
            if (HostingEnvironment.IsHosted) return HostingEnvironment.MapPath(virtualPath);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, virtualPath.TrimStart('~', '/').Replace('/', Path.DirectorySeparatorChar));
        }

        private static Resource GetResource(Guid? id)
        {
            return id.HasValue ? Dao.GetResource(id.Value) : null;
        }

        private string ImageTag(Guid? resourceId)
        {
            if (!resourceId.HasValue) return string.Empty;
            var handler = ConfigurationManager.AppSettings["VLE.ResourceHandler"];
            if (string.IsNullOrEmpty(handler)) handler = "resource.ashx";
            return string.Format("<img src=\"{0}?id={1}\" alt=\"{2}\" />", handler, resourceId.Value, HttpUtility.HtmlAttributeEncode(Name));
        }

        /// <summary>
        /// The image's resource id after a change: the old one is deleted, a new stream stored.
        /// </summary>
        private Guid? SaveImage(string kind, Guid? current, bool changed, Stream stream)
        {
            if (!changed) return current;
            if (current.HasValue) Dao.DeleteResource(current.Value);
            if (stream == null) return null;
            var id = Guid.NewGuid();
            var resource = new Resource { Id = id, FileName = kind + "-" + id.ToString("N"), FileData = stream };
            Dao.SaveResource(resource);
            return resource.Id;
        }

        #endregion
    }
}
