/*
 * Represents an organisation in a SynemexContainer hierarchy. It forwards persistence, hierarchy
 * navigation and user and admin membership to an IOrganisationDao obtained from IoC. Static
 * methods carry the DAO calls, and instance methods such as AddUser and GetAdmins pass this to
 * them. Nothing read from the DAO is cached except the user group, so Parent, Children and the
 * First lookups query storage on each read. Save assigns the Id of a new organisation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;
using SYNEMEX.Library.Domain;
using SYNEMEX.Library.Domain.Hierarchy;
using SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts;
using SYNEMEX.JALNEBEX.Users.Domain;

namespace SYNEMEX.JALNEBEX.Organisations.Domain
{
    /// <summary>
    /// An organisation of users.
    /// </summary>
    public class Organisation : SynemexContainer
    {
        #region Variables

        /// <summary>
        /// Organisations start enabled, and the Enabled property reads and writes this field
        /// directly.
        /// </summary>
        protected bool enabled = true;

        /// <summary>
        /// Caches the group behind UserGroup after the first DAO lookup. Nothing in this class
        /// clears it.
        /// </summary>
        private UserGroup _userGroup;

        #endregion Variables

        #region Properties

        /// <summary>
        /// A null Id means the organisation was never saved. Save fills it in, and Delete throws
        /// while it is null.
        /// </summary>
        public Guid? Id { get; internal set; }

        public string Name { get; set; }
        public string Description { get; set; }
        public string Email { get; set; }
        internal DateTime? Terminated { get; set; }

        public bool SelfRegistrationEnabled { get; set; }

        public string LogoPath { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public string FirstLogoPath
        {
            // Returns LogoPath from this organisation or, when empty, from the nearest ancestor
            // that has one. Returns an empty string when no organisation in the chain has one.
            get { return this.GetFirstStringPropertyInHeirachy("LogoPath"); }
        }

        public string FirstEmail
        {
            get { return this.GetFirstStringPropertyInHeirachy("Email"); }
        }

        /// <summary>
        /// Returns the user group to which the organisaion is linked.
        /// </summary>
        [Obsolete("Please use the methods AddUser/RemoveUser")]
        public UserGroup UserGroup
        {
            get
            {
                return _userGroup ?? (_userGroup = OrganisationDao.GetUserGroupForOrganisation(this));
            }
        }

        public bool IsTopLevelParent
        {
            get { return OrganisationDao.IsTopLevelParent(this); }
        }

        #endregion Properties

        #region CRUD Methods and helpers

        /// <summary>
        /// Calls IoC.Resolve on every access instead of keeping an instance.
        /// </summary>
        private static IOrganisationDao OrganisationDao
        {
            get { return IoC.Resolve<IOrganisationDao>(); }
        }

        /// <summary>
        /// Children and Parent both query the DAO on every read, so repeated reads cost repeated
        /// lookups.
        /// </summary>
        public List<Organisation> Children
        {
            get { return OrganisationDao.Children(this); }
        }

        public Organisation Parent
        {
            get { return OrganisationDao.Parent(this); }
        }

        public static List<Organisation> Search(string term)
        {
            return OrganisationDao.Search(term);
        }

        public static Organisation Create(string name, string description, Organisation parent)
        {
            // The DAO returns only the new id, so the record is read back to get the full object.
            // A failed read-back throws before any parent link is made.
            var tempId = OrganisationDao.GetById(OrganisationDao.Create(name, description));
            if (tempId == null) throw new NullReferenceException("Organisation not persisted properly");
            OrganisationDao.CreateParentLink(tempId, parent);
            return tempId;
        }

        public static Organisation Create(string name, string description, string logoPath, Organisation parent)
        {
            var tempId = OrganisationDao.GetById(OrganisationDao.Create(name, description, logoPath));
            if (tempId == null) throw new NullReferenceException("Organisation not persisted properly");
            OrganisationDao.CreateParentLink(tempId, parent);
            return tempId;
        }

        public static Organisation GetById(Guid id)
        {
            return OrganisationDao.GetById(id);
        }

        public static List<Organisation> GetAll()
        {
            return OrganisationDao.GetAll();
        }

        public static List<Organisation> GetByParentId(Guid parentId)
        {
            return OrganisationDao.GetByParentId(parentId);
        }

        public static Organisation GetByPrimaryUserGroup(UserGroup userGroup)
        {
            return OrganisationDao.GetByPrimaryUserGroup(userGroup);
        }

        public static void AddUserToOrganisation(Organisation org, User user)
        {
            OrganisationDao.AddUserToOrganisation(org, user);
        }

        public static void RemoveUserFromOrganisation(Organisation org, User user)
        {
            OrganisationDao.RemoveUserFromOrganisation(org, user);
        }

        public static List<UserGroup> GetAllOrganisationsPrimaryUserGroups()
        {
            return UserGroup.GetAllPrimaryUserGroupsForType<Organisation>();
        }

        public static List<Organisation> GetByTreeId(Guid treeId)
        {
            return OrganisationDao.GetByTreeId(treeId);
        }

        public static DataTable GetOrganisationListWithUserNumbers(Guid treeId)
        {
            return OrganisationDao.GetOrganisationListWithUserNumbers(treeId);
        }

        public static List<Organisation> GetByIds(List<Guid> ids)
        {
            return OrganisationDao.GetByIds(ids);
        }

        public static void Update(Organisation organisation)
        {
            OrganisationDao.Update(organisation);
        }

        public static void Delete(Guid id)
        {
            Delete(id, false);
        }

        public static void Delete(Guid id, bool deleteChildren)
        {
            var o = GetById(id);
            // The container's stored items are deleted only when the DAO reports that the
            // organisation itself was deleted.
            if (OrganisationDao.Delete(o.Id.Value, deleteChildren))
                OrganisationDao.DeleteContainerItems(o, deleteChildren);
        }

        public static void DeleteAll()
        {
            OrganisationDao.DeleteAll();
        }

        public static Organisation GetFirstOrganisationForUser(Guid userId)
        {
            // A null list and an empty list both give null; otherwise the result is the first
            // organisation in the order the DAO returns.
            var list = GetOrganisationsForUser(userId);
            if (list == null) return null;
            return list.FirstOrDefault();
        }

        public static List<Organisation> GetOrganisationsForUser(Guid userId)
        {
            return OrganisationDao.GetOrganisationsForUser(userId);
        }

        public static List<Organisation> RecursivelyIndentChildrenByHierarchy(Organisation organisation, string indentString, int indent = 0)
        {
            return OrganisationDao.IndentedOrganisationList(organisation, indentString, indent);
        }

        /// <summary>
        /// Builds a prefix by repeating indentString indentNum times and prepends it to Name in
        /// place, changing the passed object. For example, "--" with a count of 2 turns "Sales"
        /// into "----Sales", and a count of zero or less adds nothing. A null organisation is
        /// returned as null.
        /// </summary>
        public static Organisation IndentOrganisationName(Organisation organisation, string indentString, int indentNum)
        {
            var indent = "";
            for (int i = 0; i < indentNum; i++)
            {
                indent += indentString;
            }
            if (organisation != null)
                organisation.Name = indent + organisation.Name;
            return organisation;
        }

        public static List<User> GetUsersForOrganisation(Organisation org, bool includeChildren = false)
        {
            return OrganisationDao.GetUsersForOrganisation(org, includeChildren);
        }

        public static List<User> GetAccountsForOrganisation(Organisation org, bool active) 
        {
            return OrganisationDao.GetAccountsForOrganisation(org, active);
        }

        public static void AddAdminToOrganisation(Organisation org, User user)
        {
            OrganisationDao.AddAdminToOrganisation(org, user);
        }

        public static void RemoveAdminFromOrganisation(Organisation org, User user)
        {
            OrganisationDao.RemoveAdminFromOrganisation(org, user);
        }

        public static List<User> GetAdminsForOrganisation(Organisation org)
        {
            return OrganisationDao.GetAdminsForOrganisation(org);
        }

        #endregion CRUD Methods and helpers

        /// <summary>
        /// A new organisation is created from Name and Description only and takes its Id from the
        /// DAO. An already persisted one goes through Update with the whole object.
        /// </summary>
        public void Save()
        {
            if (Id == null)
            {
                Id = OrganisationDao.Create(Name, Description);
            }
            else
            {
                Update(this);
            }
        }

        public void Delete()
        {
            Delete(false);
        }

        public override void Delete(bool deleteChildren)
        {
            // Throws before any DAO call when the organisation was never saved.
            if (Id == null) throw new ArgumentException("Cannot delete unpersisted item");
            Delete(Id.Value, deleteChildren);
        }

        public void AddUser(User user)
        {
            AddUserToOrganisation(this, user);
        }

        public void RemoveUser(User user)
        {
            RemoveUserFromOrganisation(this, user);
        }

        public List<User> GetUsers(bool includeChilren = false)
        {
            return GetUsersForOrganisation(this, includeChilren);
        }

        public void AddAdmin(User user)
        {
            AddAdminToOrganisation(this, user);
        }

        public void RemoveAdmin(User user)
        {
            RemoveAdminFromOrganisation(this, user);
        }

        public List<User> GetAdmins()
        {
            return GetAdminsForOrganisation(this);
        }

        /// <summary>
        /// Orders names in a culture-aware way. When either argument is null the pair counts as
        /// equal, so Comparison-based sorts never dereference the null.
        /// </summary>
        public static int CompareNames(Organisation org1, Organisation org2)
        {
            if (org1 != null && org2 != null)
                return String.Compare(org1.Name, org2.Name, StringComparison.CurrentCulture);
            return 0;
        }

        /// <summary>
        /// Finds a public property by name on the runtime type through reflection and casts its
        /// value to string, so the property must be string-typed. A null or empty value defers to
        /// Parent recursively. For example, an empty child LogoPath under a parent LogoPath of
        /// "logo.png" gives "logo.png". An unknown name, or a chain with no non-empty value, gives
        /// "". Parent is read twice per level, which means two DAO calls.
        /// </summary>
        protected string GetFirstStringPropertyInHeirachy(string prop)
        {
            var answer = "";

            if (GetType().GetProperty(prop) != null)
            {
                if (string.IsNullOrEmpty(
                       (String)GetType().GetProperty(prop).GetValue(this, null)))
                {
                    if (Parent != null)
                    {                        
                       answer = Parent.GetFirstStringPropertyInHeirachy(prop);
                    }
                }
                else
                {
                    answer = 
                        (String) GetType().GetProperty(prop).GetValue(this, null);
                }
            }

            return answer;
        }

        public enum OrganisationRelationships
        {
            UserGroup
        }

        /// <summary>
        /// These three overrides let the SynemexContainer hierarchy identify organisations by Id
        /// and load them back through this class's static lookups.
        /// </summary>
        public override Guid? GetObjectId()
        {
            return Id;
        }

        public override ISynemexIdentifiable GetObjectById(Guid id)
        {
            return GetById(id);
        }

        public override List<ISynemexIdentifiable> GetCollectionByIds(List<Guid> ids)
        {
            return GetByIds(ids).ConvertAll(x => (ISynemexIdentifiable)x);
        }
    }
}
