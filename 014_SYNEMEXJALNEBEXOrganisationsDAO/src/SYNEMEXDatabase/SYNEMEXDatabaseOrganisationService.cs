/*
 * Stages changes to organisations in an Entity Framework 6 context. It adds and removes members
 * and administrators, deletes an organisation with its dependent rows, and moves organisations
 * within a parent-child tree while keeping sibling Order and RootId in step. None of the methods
 * calls SaveChanges, so the write methods only change tracked entities and the caller must save
 * the shared context. Proxy creation is turned off in the constructor, so navigation properties
 * are not lazy-loaded, and most reads of one are preceded by an IsLoaded check and an explicit
 * Load. The two access checks skip the tracked graph and run a recursive SQL query that walks down
 * ParentId links from a user's direct links.
 */
#region NameSpace

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Models.Organisations;
using SYNEMEX.Database.DAO.Models.Users;
using SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts;
using log4net;

#endregion

namespace SYNEMEX.JALNEBEX.Organisations.DAO.SYNEMEXDatabase
{
    public class SYNEMEXDatabaseOrganisationService : IOrganisationService
    {
        #region Fields

        /// <summary>
        /// The one context every method reads from and stages changes into; nothing here becomes
        /// durable until its owner calls SaveChanges.
        /// </summary>
        protected SYNEMEXContext Context;

        protected ILog Log;

        #endregion

        #region Constructor

        /// <summary>
        /// Turning proxy creation off also turns off EF6 lazy loading, which works through proxies,
        /// so the methods below load navigation properties themselves.
        /// </summary>
        public SYNEMEXDatabaseOrganisationService(SYNEMEXContext context, ILog log)
        {
            Context = context;
            Log = log;
            //do this because when you set an empty collection onto a proxy, there is double inserting
            Context.Configuration.ProxyCreationEnabled = false;
        }

        #endregion

        /// <summary>
        /// Users is loaded first so the duplicate check also sees links already in the database.
        /// The new OrganisationUser is staged through the OrganisationUsers set, not added to
        /// org.Users. A null org or an empty Guid does nothing.
        /// </summary>
        public void AddUserToOrganisation(Organisation org, Guid userId)
        {
            if (org == null || userId == Guid.Empty)
                return;

            if (!Context.Entry(org).Collection(x => x.Users).IsLoaded)
                Context.Entry(org).Collection(x => x.Users).Load();

            if (org.Users == null)
                org.Users = new List<OrganisationUser>();

            if (org.Users.All(u => u.UserId != userId))
            {
                var ou = new OrganisationUser
                {
                    OrganisationId = org.Id,
                    UserId = userId
                };

                Context.OrganisationUsers.Add(ou);
                
            }
        }

        /// <summary>
        /// Unlike the single-user form, an empty Guid in userIds is not skipped.
        /// </summary>
        public void AddUsersToOrganisation(Organisation org, IEnumerable<Guid> userIds)
        {
            if (org == null || userIds == null)
                return;

            if (!Context.Entry(org).Collection(x => x.Users).IsLoaded)
                Context.Entry(org).Collection(x => x.Users).Load();

            if (org.Users == null)
                org.Users = new List<OrganisationUser>();

            // Users is loaded here if needed. Both
            // queries are deferred and are evaluated during the loop.
            var currentUserIds = org.Users.Select(u => u.UserId);

            // Each candidate id costs a full pass over org.Users, so n requested ids against m
            // members is about n·m comparisons.
            var newIds = userIds.Where(id => !currentUserIds.Contains(id));

            foreach (var newId in newIds)
            {
                var ou = new OrganisationUser
                {
                    OrganisationId = org.Id,
                    UserId = newId
                };

                Context.OrganisationUsers.Add(ou);
              
            }
        }

        /// <summary>
        /// Only the entry in org.Users is dropped. The OrganisationUser is not passed to
        /// OrganisationUsers.Remove as RecursiveDeleteOrganisation does, so what happens to the row
        /// on save depends on how the context maps the relationship.
        /// </summary>
        public void RemoveUserFromOrganisation(Organisation org, Guid userId)
        {
            if (org == null || userId == Guid.Empty)
                return;

            if (!Context.Entry(org).Collection(x => x.Users).IsLoaded)
                Context.Entry(org).Collection(x => x.Users).Load();

            if (org.Users == null)
                return;

            var user = org.Users.FirstOrDefault(u => u.UserId == userId);
            if (user == null)
                return;

            org.Users.Remove(user);
            
        }

        public void RemoveUsersFromOrganisation(Organisation org, IEnumerable<Guid> userIds)
        {
            if (org == null || userIds == null)
                return;

            if (!Context.Entry(org).Collection(x => x.Users).IsLoaded)
                Context.Entry(org).Collection(x => x.Users).Load();

            if (org.Users == null)
                return;

            // ToList snapshots the matches, because removing from org.Users while the Where is
            // still enumerating it would throw. userIds is searched once per current member, so a
            // deferred sequence is evaluated that many times.
            var foundUsers = org.Users.Where(u => userIds.Contains(u.UserId)).ToList();
            foundUsers.ForEach(u => org.Users.Remove(u));
           
        }

        public void AddAdminToOrganisation(Organisation org, Guid userId)
        {
            // No empty-Guid check is made here, so Guid.Empty goes on to the bulk method like any
            // other id.
            AddAdminsToOrganisation(org, new List<Guid> {userId});
        }

        public void AddAdminsToOrganisation(Organisation org, IEnumerable<Guid> userIds)
        {
            if (org == null || userIds == null)
                return;

            if (!Context.Entry(org).Collection(x => x.Administrators).IsLoaded)
                Context.Entry(org).Collection(x => x.Administrators).Load();

            if (org.Administrators == null)
                org.Administrators = new List<OrganisationAdministrator>();

            var currentUserIds = org.Administrators.Select(u => u.UserId);

            // ToList fixes the list before the loop adds to Administrators. Ids are compared only
            // with existing administrators, not with each other, so an id repeated in userIds
            // stays repeated.
            var newUserIds = userIds.Where(id => !currentUserIds.Contains(id)).ToList();

            // Returning here skips both role queries when there is nothing new to add.
            if (!newUserIds.Any())
                return;

            // New administrators are linked to the first role named OrgAdmin. adminUserIds holds
            // users already in any role of that name, so membership is tested against the database
            // rather than against adminRole.Users, which is not loaded here.
            var adminRole = Context.aspnet_Roles.FirstOrDefault(a => a.RoleName == "OrgAdmin");
            var adminUserIds = Context.aspnet_Roles.Where(a => a.RoleName == "OrgAdmin").SelectMany(a => a.Users.Select(u => u.UserId))
                                    .ToDictionary(a => a, a => a);
            
            foreach (var newUserId in newUserIds)
            {
                var oa = new OrganisationAdministrator
                {
                    UserId = newUserId,
                    OrganisationId = org.Id
                };


                //work around to speed up adding users to the orgAdmin
                //role. Don't attach them to the org so they don't get
                //loaded with all the other children configurations etc.
                var user = Context.aspnet_Users.Local.FirstOrDefault(u => u.UserId == newUserId);
                // If the user is not already tracked, a stub user holding only its key is attached,
                // so the role link can be made without loading the user row.
                if (user == null)
                {
                    user = new aspnet_Users {UserId = newUserId};
                    // Attach puts the stub in the Unchanged state, so no user row is written.
                    // Looking in Local first matters because attaching a second instance with a
                    // key that is already tracked makes EF throw.
                    Context.aspnet_Users.Attach(user);
                }

                org.Administrators.Add(oa);
                // With no OrgAdmin role the administrator is still added but gets no role link.
                // Recording the id in adminUserIds stops a repeated id from linking the same user
                // to the role twice: for userIds [A, A], two administrator entries are staged but
                // only one role link.
                if (adminRole != null && !adminUserIds.ContainsKey(newUserId))
                {
                    // adminRole was fetched without its Users, so the collection can be null. A
                    // fresh list then holds only the links made here.
                    if (adminRole.Users == null)
                        adminRole.Users = new List<aspnet_Users>();

                    adminRole.Users.Add(user);
                    adminUserIds.Add(newUserId, newUserId);
                }
            }
        }

        /// <summary>
        /// As with members, this only unlinks the entry from Administrators. Role membership
        /// granted by AddAdminsToOrganisation stays as it is.
        /// </summary>
        public void RemoveAdminFromOrganisation(Organisation org, Guid userId)
        {
            if (org == null || userId == Guid.Empty)
                return;

            if (!Context.Entry(org).Collection(x => x.Administrators).IsLoaded)
                Context.Entry(org).Collection(x => x.Administrators).Load();

            var user = org.Administrators.FirstOrDefault(u => u.UserId == userId);
            if (user == null)
                return;

            org.Administrators.Remove(user);
            
        }

        public void RemoveAdminsFromOrganisation(Organisation org, IEnumerable<Guid> userIds)
        {
            if (org == null || userIds == null)
                return;

            if (!Context.Entry(org).Collection(x => x.Administrators).IsLoaded)
                Context.Entry(org).Collection(x => x.Administrators).Load();

            // ToList snapshots the matches so that removing from Administrators does not disturb
            // the enumeration.
            var foundUsers = org.Administrators.Where(u => userIds.Contains(u.UserId)).ToList();
            foundUsers.ForEach(u => org.Administrators.Remove(u));
           
        }

        /// <summary>
        /// org must not be null. Only its Id is passed on, and none of its loaded collections are
        /// used.
        /// </summary>
        public async Task<bool> UserCanAccessOrganisation(Organisation org, Guid userId)
        {
            return await UserCanAccessOrganisation(org.Id, userId);
        }

        /// <summary>
        /// Include fetches the organisation with its direct Children and Tree in one query.
        /// Grandchildren are not included and, with lazy loading off, stay unloaded. The result is
        /// null when no row has the id.
        /// </summary>
        public async Task<Organisation> GetPopulatedOrganisationTree(Guid id)
        {
            var org = await Context.Organisations
                .Where(o => o.Id == id)
                .Include(o => o.Children)
                .Include(o => o.Tree)
                .FirstOrDefaultAsync();

            return org;
        }

        public async Task<Organisation> GetOrganisationById(Guid id)
        {
            // Only the organisation's own columns are read, and its navigation properties stay
            // unloaded. The result is null when not found.
            var org = await Context.Organisations
                .Where(o => o.Id == id)
                .FirstOrDefaultAsync();

            return org;
        }

        /// <summary>
        /// The CTE seeds OrgList with every organisation the user is a direct member of, then adds
        /// organisations whose ParentId is already in the list, so access passes downward. For a
        /// member of A, with B under A and C under B, OrgList becomes A, B, C: checking C returns
        /// true, and A's own parent returns false. The outer SELECT CASE yields exactly one row, so
        /// First always has a row to read.
        /// </summary>
        public async Task<bool> UserCanAccessOrganisation(Guid orgId, Guid userId)
        {
            // SqlQuery with a Type returns untyped rows, so the list holds objects, each a boxed
            // bool.
            var results = (List<object>)await Context.Database.SqlQuery(typeof(bool), @"
WITH OrgList(OrgId) AS
(
	SELECT o.Id from ef_Organisation as o
	INNER JOIN ef_OrganisationUser as ou on o.Id = ou.OrganisationId and ou.UserId = @UserId
	UNION ALL
	SELECT Id from ef_Organisation as o
	INNER JOIN OrgList as o2 on o.ParentId = o2.OrgId
)
SELECT CASE WHEN EXISTS (
    SELECT * from OrgList
    WHERE OrgId = @OrgId
)
THEN CAST(1 AS BIT)
ELSE CAST(0 AS BIT) END
", 
new object[] { new System.Data.SqlClient.SqlParameter("@UserId", userId), new System.Data.SqlClient.SqlParameter("@OrgId", orgId) }).ToListAsync();

            var canAccess = (bool)results.First();

            return canAccess;

        }

        /// <summary>
        /// This is the same downward walk, seeded from ef_OrganisationAdministrator instead of
        /// ef_OrganisationUser. Administering an organisation covers everything beneath it, and
        /// plain membership does not count.
        /// </summary>
        public async Task<bool> UserCanAdministrateOrganisation(Guid orgId, Guid userId)
        {
            var results = (List<object>)await Context.Database.SqlQuery(typeof(bool), @"
WITH OrgList(OrgId) AS
(
	SELECT o.Id from ef_Organisation as o
	INNER JOIN ef_OrganisationAdministrator as ou on o.Id = ou.OrganisationId and ou.UserId = @UserId
	UNION ALL
	SELECT Id from ef_Organisation as o
	INNER JOIN OrgList as o2 on o.ParentId = o2.OrgId
)
SELECT CASE WHEN EXISTS (
    SELECT * from OrgList
    WHERE OrgId = @OrgId
)
THEN CAST(1 AS BIT)
ELSE CAST(0 AS BIT) END
",
                new object[] { new System.Data.SqlClient.SqlParameter("@UserId", userId), new System.Data.SqlClient.SqlParameter("@OrgId", orgId) }).ToListAsync();

            var canAccess = (bool)results.First();

            return canAccess;

        }

        /// <summary>
        /// Parent is read before the delete so it is still at hand for renumbering afterwards. For
        /// children X, Y and Z with Order 0, 1 and 2, deleting Y leaves X at 0 and Z at 1. A root
        /// organisation has no parent, so nothing is renumbered.
        /// </summary>
        public void DeleteOrganisation(Organisation org, bool includeChildren)
        {
            if (!Context.Entry(org).Reference(x => x.Parent).IsLoaded)
                Context.Entry(org).Reference(x => x.Parent).Load();
            var parentOrg = org.Parent;

            RecursiveDeleteOrganisation(org, includeChildren);

            //update the sorting
            if (parentOrg == null)
                return;

            if (!Context.Entry(parentOrg).Collection(x => x.Children).IsLoaded)
                Context.Entry(parentOrg).Collection(x => x.Children).Load();

            if (parentOrg.Children == null)
                return;

            parentOrg.Children.Remove(org);
            parentOrg.Children.ForEach(a => a.Order = parentOrg.Children.IndexOf(a));
        }

        /// <summary>
        /// All ten dependent collections are loaded first, because with lazy loading off they could
        /// be null or incomplete, and the removals below would then throw or miss rows. This method
        /// does not renumber the parent's children; DeleteOrganisation does that.
        /// </summary>
        public void RecursiveDeleteOrganisation(Organisation org, bool includeChildren)
        {
            if (!Context.Entry(org).Collection(x => x.Children).IsLoaded)
                Context.Entry(org).Collection(x => x.Children).Load();

            if (!Context.Entry(org).Collection(x => x.Users).IsLoaded)
                Context.Entry(org).Collection(x => x.Users).Load();

            if (!Context.Entry(org).Collection(x => x.Administrators).IsLoaded)
                Context.Entry(org).Collection(x => x.Administrators).Load();

            if (!Context.Entry(org).Collection(x => x.Invitations).IsLoaded)
                Context.Entry(org).Collection(x => x.Invitations).Load();

            if (!Context.Entry(org).Collection(x => x.Structures).IsLoaded)
                Context.Entry(org).Collection(x => x.Structures).Load();

            if (!Context.Entry(org).Collection(x => x.Agreements).IsLoaded)
                Context.Entry(org).Collection(x => x.Agreements).Load();

            if (!Context.Entry(org).Collection(x => x.Providers).IsLoaded)
                Context.Entry(org).Collection(x => x.Providers).Load();

            if (!Context.Entry(org).Collection(x => x.ValidEmailDomains).IsLoaded)
                Context.Entry(org).Collection(x => x.ValidEmailDomains).Load();

            if (!Context.Entry(org).Collection(x => x.Applications).IsLoaded)
                Context.Entry(org).Collection(x => x.Applications).Load();

            if (!Context.Entry(org).Collection(x => x.Licences).IsLoaded)
                Context.Entry(org).Collection(x => x.Licences).Load();

            //recursively delete the children
            //need to do this b/c if you mark all the tree
            //for deletion, it will do it recursively, meaning
            //there will be a lot of db hits
            if (includeChildren)
            {
                // Children is copied because each DeleteOrganisation call removes that child from
                // this organisation's Children while renumbering.
                foreach (var child in org.Children.ToList())
                {
                    DeleteOrganisation(child, true);
                }

            }

            // Dependents that have their own sets are removed through those sets, so their rows
            // are marked deleted.
            org.Users.ToList().ForEach(a => Context.OrganisationUsers.Remove(a));
            org.Administrators.ToList().ForEach(a => Context.OrganisationAdministrators.Remove(a));
            // When includeChildren is false the children are not deleted; this only empties the
            // in-memory list.
            org.Children.RemoveAll(a => true);
            org.Agreements.ToList().ForEach(a => Context.Agreements.Remove(a));
            org.Invitations.ToList().ForEach(a => Context.Invitations.Remove(a));
            org.Structures.ToList().ForEach(a => Context.StructureOrganisations.Remove(a));
            // Providers and ValidEmailDomains are only cleared from their collections, not removed
            // through a DbSet.
            org.Providers.Clear();
            org.ValidEmailDomains.Clear();
            org.Applications.ToList().ForEach(a => Context.OrganisationApplicationConfigurations.Remove(a));
            org.Licences.ToList().ForEach(a => Context.OrganisationLicences.Remove(a));
            Context.Organisations.Remove(org); 
        }


        /// <summary>
        /// The loop walks up from newParent through Parent links, loading each reference as it
        /// goes. Meeting org on the way means newParent lies inside org's subtree. With R &gt; A
        /// &gt; B, moving A under B checks B, loads B's parent A, and throws. newParent must not be
        /// null.
        /// </summary>
        public void MoveOrganisation(Organisation org, Organisation newParent, int newOrder)
        {
            //infinite loop protection
            if (org.Id == newParent.Id)
                throw new System.InvalidOperationException("cannot set an org to be it's own parent");

            for (var ancestor = newParent; ancestor != null; ancestor = ancestor.Parent)
            {
                if (ancestor.Id == org.Id)
                    throw new System.InvalidOperationException("cannot set an org to be a child of its own descendant");

                // An Added entity has no database row yet, so Load is not attempted on it, and its
                // in-memory Parent is used as it stands.
                if (Context.Entry(ancestor).State != EntityState.Added && !Context.Entry(ancestor).Reference(x => x.Parent).IsLoaded)
                    Context.Entry(ancestor).Reference(x => x.Parent).Load();
            }

            //we need to set this since otherwise we will get a null ref
            //exception on the org.Parent since we access it later, so
            //access it now definitely so it's loaded
            if (!Context.Entry(newParent).Collection(x => x.Children).IsLoaded)
                Context.Entry(newParent).Collection(x => x.Children).Load();

            if (newParent.Children == null)
                newParent.Children = new List<Organisation>();

            var siblings = newParent.Children;

            // Removing first handles a reorder under the same parent: org cannot appear twice, and
            // the clamp below counts only the other siblings.
            if (siblings.Contains(org))
                siblings.Remove(org);

            //check for out of bounds
            if (newOrder > siblings.Count)
                newOrder = siblings.Count;

            // newOrder is clamped to 0..Count, where Count means append. With siblings X and Y, a
            // newOrder of 5 becomes 2 and org goes last, while -1 becomes 0 and org goes first.
            if (newOrder < 0)
                newOrder = 0;

            //insert the moved org into the list           
            //at the proper location
            siblings.Insert(newOrder, org);

            //update the sort order
            siblings.ForEach(a => a.Order = siblings.IndexOf(a));

            // This org's ParentId and RootId are set here, and its descendants' RootId is
            // updated to match.
            org.ParentId = newParent.Id;
            org.RootId = newParent.RootId;
            UpdateDescendantRootIds(org);
        }

        /// <summary>
        /// The walk is depth-first over the subtree, each child taking its parent's freshly set
        /// RootId, so every descendant ends with org's RootId. Children of Added entities are not
        /// loaded from the database, and a null Children list ends that branch.
        /// </summary>
        private void UpdateDescendantRootIds(Organisation org)
        {
            if (Context.Entry(org).State != EntityState.Added && !Context.Entry(org).Collection(x => x.Children).IsLoaded)
                Context.Entry(org).Collection(x => x.Children).Load();

            if (org.Children == null)
                return;

            foreach (var child in org.Children)
            {
                child.RootId = org.RootId;
                UpdateDescendantRootIds(child);
            }
        }

        public void AddNewOrganisationToParent(Organisation org, Organisation parent)
        {
            // Adding first puts org in the Added state, so UpdateDescendantRootIds does not try to
            // load children for a row that is not saved yet. org.Order is used as the requested
            // position and clamped to the sibling count.
            Context.Organisations.Add(org);
            MoveOrganisation(org, parent, org.Order);
        }   
    }
}
