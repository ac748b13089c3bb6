/*
 * Models organisations as a tree stored by OrganisationData: an instance holds id, name,
 * description, parent id and a child OrganisationCollection, and nearly every member forwards to
 * the data layer. Organisation implements IHierarchyData and OrganisationCollection implements
 * IHierarchicalEnumerable, so a loaded tree can be bound to ASP.NET hierarchical controls. Flat
 * lists of (name, id) pairs are built by walking a tree from GetHierarchy depth-first, and
 * HasChildren reloads a node's children from the data layer on every read. Logo upload resizes an
 * image according to app settings, writes it under the configured upload directory and stores that
 * path as a detail property. Support wraps support contact lookups.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using SYNEMEX.ImageManipulation;

namespace SYNEMEX.Web
{
    [Serializable]
    public class Organisation : IHierarchyData
    {
        [Obsolete("Use DefaultLogoImageFileName", false)]
        public const string LOGO_IMAGE_FILE_NAME = DefaultLogoImageFileName;
        public const string DefaultLogoImageFileName = "logo.jpg";
        /// <summary>
        /// Built lazily by the Branding getter from Id and then reused.
        /// </summary>
        protected Branding _branding;

        public Branding Branding
        {
            get
            {
                // The first read creates the Branding from the current Id; later reads return that
                // same instance.
                if(_branding == null)
                {
                    _branding = new Branding(Id);
                }
                return _branding;
            }
        }

        public int Id { get; private set; }
        public string Name { get; private set; }
        public string DisplayName { get; set; }
        public string Description { get; private set; }
        public int? ParentId { get; set; }
        /// <summary>
        /// Null means depth is not known yet; the getter then asks the data layer once, and a value
        /// set through the setter avoids that query.
        /// </summary>
        private int? _depth = null;
        public int Depth
        {
            get
            {
                // On first read this calls DepthInHierarchy, which is a data-layer call; the
                // result is cached for later reads.
                if(!_depth.HasValue)
                {
                    _depth = DepthInHierarchy();
                }
                return _depth.Value;
            }
            set
            {
                _depth = value;
            }
        }

        public OrganisationCollection Organisations { get; set; }

        /// <summary>
        /// Leaves Id at 0 and Organisations null; HasChildren checks for a null collection.
        /// </summary>
        public Organisation() { }

        /// <summary>
        /// Loads the row through OrganisationData and copies its fields; DisplayName is not copied,
        /// and Depth is fetched lazily on first read.
        /// </summary>
        public Organisation(int id)
        {
            var organisation = OrganisationData.GetOrganisation(id);
            Id = organisation.Id;
            Name = organisation.Name;
            Description = organisation.Description;
            ParentId = organisation.ParentId;
            Organisations = organisation.Organisations;
        }
        
        /// <summary>
        /// Creates a top-level organisation: ParentId is null and the child collection starts
        /// empty.
        /// </summary>
        public Organisation(int id, string name, string description)
        {
            Id = id;
            Name = name;
            Description = description;
            ParentId = null;
            Organisations = new OrganisationCollection();
        }

        public Organisation(int id, string name, string description, int? parentId)
        {
            Id = id;
            Name = name;
            Description = description;
            ParentId = parentId;
            Organisations = new OrganisationCollection();
        }

        /// <summary>
        /// Replaces Organisations with the children the data layer returns for this Id; the other
        /// fields stay as they are.
        /// </summary>
        public void GetHierarchy()
        {
            var organisation = OrganisationData.GetHierarchy(Id);
            Organisations = organisation.Organisations;
        }

        public List<Organisation> GetAncestry()
        {
            return GetAncestry(Id);
        }

        public List<Organisation> GetAncestryDepth(int depth)
        {
            return GetAncestryDepth(Id, depth);
        }

        public static List<Organisation> GetOrganisations()
        {
            return OrganisationData.GetOrganisations();
        }

        public static List<Organisation> GetOrganisationsByDetailProperty(string propertyName, object propertyValue)
        {
            return OrganisationData.GetOrganisationsByDetailProperty(propertyName, propertyValue);
        }

        /// <summary>
        /// Queries the data layer on each call; the Depth property caches the result.
        /// </summary>
        public int DepthInHierarchy()
        {
            return OrganisationData.GetDepth(Id);
        }

        public bool IsInLineage(int organisationId)
        {
            return OrganisationData.IsInLineage(Id, organisationId);
        }

        public List<SYNEMEX.Web.User.GenericProfile> GetUsers()
        {
            return OrganisationData.GetUsersForOrganisation(Id, false);
        }

        public static bool IsInLineage(int organisationId1, int organisationId2)
        {
            return OrganisationData.IsInLineage(organisationId1, organisationId2);
        }

        /// <summary>
        /// The result is the negation of the data layer's uniqueness check, so it is true when the
        /// name is already taken.
        /// </summary>
        public static bool IsNameInUse(string name)
        {
            return !OrganisationData.IsNameUnique(name);
        }

        /// <summary>
        /// Returns IsNameInUse, so the result is true when the name is already taken.
        /// </summary>
        [Obsolete("Use IsNameInUse, which is what this does", false)]
        public static bool IsNameUnique(string name)
        {
            return IsNameInUse(name);
        }

        public static Organisation Add(string name, string description, int? parentId)
        {
            return OrganisationData.Add(name, description, parentId);
        }

        public static Organisation AddNCC(string name, string description, int? parentId, string code)
        {
            return OrganisationData.AddNCC(name, description, parentId, code);
        }

        /// <summary>
        /// Forwards to the four-argument overload with parentId set to null.
        /// </summary>
        public static Organisation Update(int id, string name, string description)
        {
            return Update(id, name, description, null);
        }

        public static Organisation Update(int id, string name, string description, int? parentId)
        {
            return OrganisationData.Update(id, name, description, parentId);
        }

        public static Organisation UpdateDepartment(int id, string name, string description, string code)
        {
            return OrganisationData.UpdateDepartment(id, name, description, code);
        }

        public static void Delete(int id)
        {
            OrganisationData.Delete(id);
        }

        public static Organisation GetHierarchy(int organisationId)
        {
            return OrganisationData.GetHierarchy(organisationId);
        }

        public static List<Organisation> GetAncestry(int organisationId)
        {
            return OrganisationData.GetAncestry(organisationId);
        }

        public static List<Organisation> GetAncestryDepth(int organisationId, int depth)
        {
            return OrganisationData.GetAncestryDepth(organisationId, depth);
        }

        /// <summary>
        /// Projects the ancestry list onto ids, keeping the order GetAncestry returns.
        /// </summary>
        public static int[] GetAncestorIds(int organisationId)
        {
            return GetAncestry(organisationId).ConvertAll(org => org.Id).ToArray();
        }

        /// <summary>
        /// Flattens the subtree rooted at organisationId. The root is added before its descendants,
        /// so the first id is organisationId itself, followed by descendants at every depth.
        /// </summary>
        public static int[] GetChildIds(int organisationId)
        {
            var list = GetHierarchicalOrganisationList(organisationId);
            return list.ConvertAll(org => org.Value).ToArray();
        }

        /// <summary>
        /// Ancestor ids come first, then each subtree id not already in the list. For example,
        /// ancestors [1, 4] and subtree [4, 9, 12] give [1, 4, 9, 12]. An id present in both lists
        /// appears once.
        /// </summary>
        public static int[] GetAncestorAndChildIds(int organisationId)
        {
            var ancestorIds = new List<int>(GetAncestorIds(organisationId));
            foreach(var childId in GetChildIds(organisationId))
            {
                if(!ancestorIds.Contains(childId))
                {
                    ancestorIds.Add(childId);
                }
            }
            return ancestorIds.ToArray();
        }
         
        /// <summary>
        /// Loads the tree rooted at organisationId, then flattens it from indent 0 with the given
        /// spacer.
        /// </summary>
        public static List<KeyValuePair<string, int>> GetHierarchicalOrganisationList(int organisationId, string spacer)
        {
            var organisation = OrganisationData.GetHierarchy(organisationId);
            var list = new List<KeyValuePair<string, int>>();
            ConstructHierarchicalOrganisationList(organisation, list, spacer, 0);
            return list;
        }

        public static List<KeyValuePair<string, int>> GetHierarchicalOrganisationList(int organisationId)
        {
            // Uses a single space as the spacer.
            return GetHierarchicalOrganisationList(organisationId, " ");
        }

        public static List<KeyValuePair<string, int>> GetHierarchicalOrganisationListByName(int organisationId, string name)
        {
            // Loads the tree through the data layer's overload that also takes a name, then
            // flattens it with a single-space spacer.
            var organisation = OrganisationData.GetHierarchy(organisationId, name);
            var list = new List<KeyValuePair<string, int>>();
            ConstructHierarchicalOrganisationList(organisation, list, " ", 0);
            return list;
        }

        /// <summary>
        /// Walks the tree depth-first in pre-order. Each node is added before its children, its
        /// name is prefixed using spacer and its indent, and children are visited with indent + 1.
        /// For a root A with child B, which has child C, the entries come out in the order A, B, C
        /// at indents 0, 1, 2.
        /// </summary>
        private static void ConstructHierarchicalOrganisationList(Organisation organisationParameter, ICollection<KeyValuePair<string, int>> list, string spacer, int indent)
        {
            var value = SYNEMEX.Utility.StringUtil.Multiply(spacer, indent) + organisationParameter.Name;
            list.Add(new KeyValuePair<string, int>(value, organisationParameter.Id));

            // HasChildren calls GetHierarchy on this node, so every visited node makes a
            // data-layer call and its Organisations are replaced with freshly loaded children
            // before the recursion uses them.
            if (!organisationParameter.HasChildren) return;
            organisationParameter.Organisations.ForEach(organisation => ConstructHierarchicalOrganisationList(organisation, list, spacer, indent + 1));
        }

        /// <summary>
        /// Finds the depth-0 organisation in the ancestry and lists that organisation's whole tree.
        /// Each Depth read may query the data layer. If no ancestor has depth 0, Find returns null
        /// and reading topOrg.Id throws.
        /// </summary>
        public static List<KeyValuePair<string, int>> GetAllOrganisationsHierarchyList(int organisationId)
        {
            var orgList = GetAncestry(organisationId);
            var topOrg = orgList.Find(organisation => organisation.Depth == 0);
            var list = GetHierarchicalOrganisationList(topOrg.Id);
            return list;
        }

        #region IHierarchyData Members

        /// <summary>
        /// Returns the children as currently loaded; unlike HasChildren, this does not reload them.
        /// </summary>
        public IHierarchicalEnumerable GetChildren()
        {
            return Organisations;
        }

        /// <summary>
        /// Navigating to a parent is not supported and always throws.
        /// </summary>
        public IHierarchyData GetParent()
        {
            throw new NotSupportedException();
        }

        public bool HasChildren
        {
            get
            {
                // Every read reloads the children from the data layer and overwrites
                // Organisations.
                GetHierarchy();
                if (Organisations == null) { return false; }
                return Organisations.Count > 0;
            }
        }

        public object Item
        {
            get { return this; }
        }

        /// <summary>
        /// The path is the organisation's name alone, not a chain of ancestor names.
        /// </summary>
        public string Path
        {
            get { return Name; }
        }

        public string Type
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// Detail properties are read and written through the data layer, keyed by Id and property
        /// name.
        /// </summary>
        public object GetDetailProperty(string propertyName)
        {
            return OrganisationData.GetDetailProperty(Id, propertyName);
        }

        public object GetAncestralDetailProperty(string propertyName)
        {
            return OrganisationData.GetAncestralDetailProperty(Id, propertyName);
        }

        public void SetDetailProperty(string propertyName, object propertyValue)
        {
            OrganisationData.SetDetailProperty(Id, propertyName, propertyValue);
        }

        /// <summary>
        /// Saves a logo to the default logo image path.
        /// </summary>
        /// <param name="stream"></param>
        public void SaveOrganisationLogo(Stream stream)
        {
            // Width and height stay null when the LogoWidth or LogoHeight setting is absent.
            // Int32.Parse throws a FormatException if a setting is present but not an integer.
            int? width = null;
            int? height = null;
            if (ConfigurationManager.AppSettings["LogoWidth"] != null)
            {
                width = Int32.Parse(ConfigurationManager.AppSettings["LogoWidth"]);
            }

            if (ConfigurationManager.AppSettings["LogoHeight"] != null)
            {
                height = Int32.Parse(ConfigurationManager.AppSettings["LogoHeight"]);
            }

            var resizedImage = ImageUtility.ResizeImage(stream, width, height);

            // The resized bytes are wrapped in a MemoryStream so they can be written with
            // IOUtil.SaveFile.
            using (var memoryStream = new MemoryStream(resizedImage))
            {
                // MapPath needs HttpContext.Current, so this method only works during a web
                // request.
                var path = HttpContext.Current.Server.MapPath(GetLogoImagePath(Id));

                SYNEMEX.Utility.IOUtil.SaveFile(memoryStream, path, true, true);
                // Closes the caller's input stream, so the caller cannot reuse it afterwards.
                stream.Close();
                memoryStream.Close();

                // Loads a fresh Organisation by Id, which is an extra data-layer read, and records
                // the logo path on it.
                var org = new Organisation(Id);
                org.SetDetailProperty("LogoImagePath", GetLogoImagePath(Id));
            }
        }

        public static string GetLogoImagePath(int orgId)
        {
            return GetLogoUploadPath(orgId) + Organisation.DefaultLogoImageFileName;
        }


        public static string GetLogoUploadPath(int orgId)
        {
            // The doubled braces produce literal braces. With defaultUploadDirectory "~/uploads/"
            // and orgId 7, this gives "~/uploads/logo/{7}/", and GetLogoImagePath then gives
            // "~/uploads/logo/{7}/logo.jpg". The setting must end with a slash because it is
            // joined directly.
            return string.Format("{0}logo/{{{1}}}/", ConfigurationManager.AppSettings["defaultUploadDirectory"], orgId);
        }

        #endregion

        /// <summary>
        /// Sorts the user's organisations by ascending Id and returns the first one, so the choice
        /// is by lowest Id rather than by depth. Returns null when the user belongs to no
        /// organisation. Sort reorders the list returned by the data layer in place.
        /// </summary>
        public static Organisation GetTopLevelOrganisationForUser(Guid userId)
        {
            var list = OrganisationData.GetOrganisationsForUser(userId);
            list.Sort((organisation1, organisation2) => organisation1.Id.CompareTo(organisation2.Id));
            if (list.Count > 0)
                return list[0];
            return null;
        }

        public static List<Organisation> GetOrganisationsForUser(Guid userId)
        {
            return OrganisationData.GetOrganisationsForUser(userId);
        }

        public static List<SYNEMEX.Web.User.GenericProfile> GetUsersForOrganisation(int organisationId)
        {
            return OrganisationData.GetUsersForOrganisation(organisationId, false);
        }

        public static List<SYNEMEX.Web.User.GenericProfile> GetUsersForOrganisation(int organisationId, bool includeChildren)
        {
            return OrganisationData.GetUsersForOrganisation(organisationId, includeChildren);
        }

        public static List<SYNEMEX.Web.User.GenericProfile> GetUsersForOrganisation(int organisationId, bool includeChildren, string roleName)
        {
            return OrganisationData.GetUsersForOrganisation(organisationId, includeChildren, roleName);
        }

        /// <summary>
        /// Searches by full name with includeChildren set to true and the last flag false.
        /// </summary>
        public static List<SYNEMEX.Web.User.GenericProfile> GetUsersForOrganisation(int organisationId, string fullName)
        {
            return OrganisationData.GetUsersForOrganisation(organisationId, fullName, true, false);
        }

        public static List<SYNEMEX.Web.User.GenericProfile> GetUsersForOrganisation(int organisationId, string fullName, bool includeChildren)
        {
            return OrganisationData.GetUsersForOrganisation(organisationId, fullName, includeChildren, false);
        }

        public static List<SYNEMEX.Web.User.GenericProfile> GetUsersForOrganisationBySurname(int organisationId, string surname, bool includeChildren)
        {
            return OrganisationData.GetUsersForOrganisationBySurname(organisationId, surname, includeChildren, false);
        }

        public static List<SYNEMEX.Web.User.GenericProfile> GetUsersForOrganisation(int organisationId, string fullName, bool includeChildren, string rolename)
        {
            return OrganisationData.GetUsersForOrganisation(organisationId, fullName, includeChildren, false, rolename);
        }

        /// <summary>
        /// Differs from the three-argument GetUsersForOrganisation only in passing true as the last
        /// flag.
        /// </summary>
        public static List<SYNEMEX.Web.User.GenericProfile> GetUserForOrganisation(int organisationId, string fullName, bool includeChildren)
        {
            return OrganisationData.GetUsersForOrganisation(organisationId, fullName, includeChildren, true);
        }

        public static int AddUserToOrganisation(Guid userId, int organisationId)
        {
            return OrganisationData.AddUserToOrganisation(userId, organisationId);
        }

        public static int AddUserToOrganisations(Guid userId, List<int> organisationIds)
        {
            return OrganisationData.AddUserToOrganisations(userId, organisationIds);
        }

        public static int AddUsersToOrganisation(List<Guid> userIds, int organisationId)
        {
            return OrganisationData.AddUsersToOrganisation(userIds, organisationId);
        }

        public static int RemoveUserFromOrganisation(Guid userId, int organisationId)
        {
            return OrganisationData.RemoveUserFromOrganisation(userId, organisationId);
        }

        /// <summary>
        /// Compares names using current-culture rules. If either organisation is null the result is
        /// 0, so null compares equal to anything.
        /// </summary>
        public static int CompareNames(Organisation org1, Organisation org2)
        {
            if((org1 != null) && (org2 != null))
            {
                return String.Compare(org1.Name, org2.Name, StringComparison.CurrentCulture);
            }
            return 0;
        }

        [Obsolete("Use GetDepartmentCode")]
        public static string getDepartmentCode(int organisationId)
        {
            return GetDepartmentCode(organisationId);
        }

        public static string GetDepartmentCode(int organisationId)
        {
            return OrganisationData.GetDepartmentCode(organisationId);
        }

        public static string GetOrgName(int organisationId)
        {
            return OrganisationData.GetOrgName(organisationId);
        }
    }

    /// <summary>
    /// Lets hierarchical controls enumerate children; any item that is not an Organisation maps to
    /// null through the as cast.
    /// </summary>
    [Serializable]
    public class OrganisationCollection : List<Organisation>, IHierarchicalEnumerable
    {
        #region IHierarchicalEnumerable Members

        public IHierarchyData GetHierarchyData(object enumeratedItem)
        {
            return enumeratedItem as Organisation;
        }

        #endregion
    }

    /// <summary>
    /// A support contact with an email address and a display name.
    /// </summary>
    [Serializable]
    public class Support
    {
        public string Email { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Name joins first name and surname with one space; a null part becomes an empty string in
        /// the concatenation.
        /// </summary>
        public Support(string email, string firstname, string surname)
        {
            Email = email;
            Name = firstname + " " + surname;
        }

        public Support() { }
        
        /// <summary>
        /// Forwards to OrganisationData with the organisation id, support role and optional parent
        /// id.
        /// </summary>
        public static List<Support> GetSupport(int orgId, string supportRole, int? parentId)
        {
            var list = OrganisationData.GetSupport(orgId, supportRole, parentId);
            return list;
        }


    }

}
