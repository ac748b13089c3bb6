/*
 * Provides in-memory implementations of IOrganisationDao and IAgreementDao for the domain tests.
 * All storage is static, so every DAO instance that the registry hands out shares one store, and
 * tests must call Clear or DeleteAll between runs. Organisations are kept by id, and reads return
 * copies, so a change to a read object reaches the store only through Update. The tree members go
 * through the organisation's own hierarchy methods, and members the tests never call throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYNEMEX.JALNEBEX.Organisations.Domain;
using SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.Library.Domain.Hierarchy;

namespace Backend.Net48.Tests.Organisations
{
    /// <summary>
    /// Organisations held in memory, their tree kept in relationship links as the legacy DAO
    /// keeps it; only what the tests call is held.
    /// </summary>
    public class InMemoryOrganisationDao : IOrganisationDao
    {
        /// <summary>
        /// The store is keyed by the organisation's id and shared by every instance.
        /// </summary>
        private static readonly Dictionary<Guid, Organisation> Rows = new Dictionary<Guid, Organisation>();
        /// <summary>
        /// Every id passed to Delete is recorded in call order, including ids that were not stored.
        /// </summary>
        public static readonly List<Guid> Deleted = new List<Guid>();

        public static void Clear()
        {
            Rows.Clear();
            Deleted.Clear();
        }

        public Guid Create(string name, string description)
        {
            // An organisation created without a logo gets string.Empty as its LogoPath.
            return Create(name, description, string.Empty);
        }

        public Guid Create(string name, string description, string logoPath)
        {
            var id = Guid.NewGuid();
            Rows[id] = new Organisation { Name = name, Description = description, LogoPath = logoPath };
            // Id is set by reflection and boxed as a nullable Guid, because callers read it
            // through Id.Value.
            typeof(Organisation).GetProperty("Id").SetValue(Rows[id], (Guid?)id);
            return id;
        }

        public Organisation GetById(Guid id)
        {
            Organisation o;
            if (!Rows.TryGetValue(id, out o)) return null;
            // The copy carries only the id, Name, Description, LogoPath and Email, so any other
            // state set on the stored object is lost on each read.
            var copy = new Organisation { Name = o.Name, Description = o.Description, LogoPath = o.LogoPath, Email = o.Email };
            typeof(Organisation).GetProperty("Id").SetValue(copy, (Guid?)id);
            return copy;
        }

        public List<Organisation> GetByIds(List<Guid> ids)
        {
            // Unknown ids are skipped, so the list can be shorter than ids.
            return ids.Select(GetById).Where(o => o != null).ToList();
        }

        public void Update(Organisation organisation)
        {
            // Update stores the given object itself rather than a copy, and an organisation
            // without an Id makes Id.Value throw InvalidOperationException.
            Rows[organisation.Id.Value] = organisation;
        }

        public bool Delete(Guid id, bool children)
        {
            Deleted.Add(id);
            // The children flag is ignored here, and the result is false for an id that was not
            // stored, though that id is still recorded.
            return Rows.Remove(id);
        }

        public List<Organisation> Children(Organisation org) { return org.GetImmediateChildren<Organisation>(); }
        public Organisation Parent(Organisation org) { return org.GetImmediateParent<Organisation>(); }
        public void CreateParentLink(Organisation child, Organisation parent) { child.CreateParentLink(parent); }
        public void DeleteContainerItems(Organisation org, bool deleteChildren) { SynemexContainer.DeleteContainerItems(org, deleteChildren); }
        /// <summary>
        /// An unknown id makes GetById return null, and this call then throws
        /// NullReferenceException.
        /// </summary>
        public List<Organisation> GetByTreeId(Guid id) { return GetById(id).GetAllDescendantsOfTopLevelParent<Organisation>(); }

        public UserGroup GetUserGroupForOrganisation(Organisation org) { throw new NotSupportedException(); }
        public List<Organisation> Children(List<Organisation> children) { throw new NotSupportedException(); }
        public List<Organisation> GetByParentId(Guid id) { throw new NotSupportedException(); }
        public List<Organisation> GetAll() { throw new NotSupportedException(); }
        public void DeleteAll() { throw new NotSupportedException(); }
        public List<Organisation> Search(string term) { throw new NotSupportedException(); }
        public List<Organisation> GetOrganisationsForUser(Guid userId) { throw new NotSupportedException(); }
        public Organisation GetByPrimaryUserGroup(UserGroup userGroup) { throw new NotSupportedException(); }
        public List<Organisation> IndentedOrganisationList(Organisation org, string indentString, int indent = 0) { throw new NotSupportedException(); }
        public void AddUserToOrganisation(Organisation org, User user) { throw new NotSupportedException(); }
        public void RemoveUserFromOrganisation(Organisation org, User user) { throw new NotSupportedException(); }
        public void AddAdminToOrganisation(Organisation org, User user) { throw new NotSupportedException(); }
        public void RemoveAdminFromOrganisation(Organisation org, User user) { throw new NotSupportedException(); }
        public List<User> GetUsersForOrganisation(Organisation org, bool includeChildren) { throw new NotSupportedException(); }
        public List<User> GetAdminsForOrganisation(Organisation org) { throw new NotSupportedException(); }
        public List<User> GetAccountsForOrganisation(Organisation org, bool active) { throw new NotSupportedException(); }
        public DataTable GetOrganisationListWithUserNumbers(Guid treeId) { throw new NotSupportedException(); }
        public bool IsTopLevelParent(Organisation org) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Agreements and acceptances held in memory.
    /// </summary>
    public class InMemoryAgreementDao : IAgreementDao
    {
        /// <summary>
        /// Saved agreements are kept in save order and shared by every instance.
        /// </summary>
        private static readonly List<Agreement> Agreements = new List<Agreement>();
        /// <summary>
        /// Each acceptance is a (user id, agreement id) pair; tuples compare by value, so agreeing
        /// twice is stored once.
        /// </summary>
        private static readonly HashSet<Tuple<Guid, Guid>> Accepted = new HashSet<Tuple<Guid, Guid>>();

        /// <summary>
        /// Save appends without checking the id, so saving one agreement twice lists it twice.
        /// </summary>
        public void Save(Agreement agreement) { Agreements.Add(agreement); }
        public void UserAgrees(Guid userId, Guid agreementId) { Accepted.Add(Tuple.Create(userId, agreementId)); }
        /// <summary>
        /// Every user sees the same agreements, because userId is ignored. A null applicationId
        /// matches every agreement, and any other value matches only agreements with that
        /// ApplicationId.
        /// </summary>
        public List<Agreement> GetAgreementsForUser(Guid userId, Guid? applicationId = null) { return Agreements.Where(a => applicationId == null || a.ApplicationId == applicationId).ToList(); }
        /// <summary>
        /// An agreement is unaccepted unless this exact user and agreement pair was recorded.
        /// </summary>
        public List<Agreement> GetUnacceptedAgreementsForUser(Guid userId, Guid? applicationId = null) { return GetAgreementsForUser(userId, applicationId).Where(a => !Accepted.Contains(Tuple.Create(userId, a.Id))).ToList(); }
        public bool AnyUnacceptedAgreementsForUser(Guid userId, Guid? applicationId = null) { return GetUnacceptedAgreementsForUser(userId, applicationId).Any(); }
        public void DeleteAll() { Agreements.Clear(); Accepted.Clear(); }
        public List<Agreement> GetAgreementsForOrganisation(Organisation organisation, bool navigateHeirachy) { throw new NotSupportedException(); }
        public void AssignToOrg(Agreement agreement, Organisation org) { throw new NotSupportedException(); }
    }
}
