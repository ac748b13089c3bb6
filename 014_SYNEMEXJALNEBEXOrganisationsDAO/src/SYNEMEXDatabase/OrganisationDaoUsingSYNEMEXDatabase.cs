/*
 * Stores organisations, their tree links, members and administrators through Entity Framework, and
 * turns rows into domain Organisation and User objects with AutoMapper or by hand. Each new
 * instance first runs MigrateFromMssqlOrgDao, which copies organisations and memberships out of
 * legacy tables when the legacy organisations table exists, then deletes the legacy rows. Most
 * methods open their own short-lived context, filter on the static Type shared by all instances,
 * and map results before that context is disposed. A tree is held by ParentId links plus a RootId
 * naming its top organisation; Create, CreateParentLink and the recursive SQL in the listing
 * methods depend on it. Deletes walk a subtree depth first through DeleteChildren, which removes
 * memberships, agreements, administrators and invitations before each organisation.
 */
namespace SYNEMEX.JALNEBEX.Organisations.DAO.SYNEMEXDatabase
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Linq;
    using AutoMapper;
    using EntityFramework.Extensions;
    using SYNEMEX.Database.DAO;
    using SYNEMEX.Database.DAO.Models.MyUsers;
    using SYNEMEX.Database.DAO.Models.Organisations;
    using SYNEMEX.Database.DAO.Models.Users;
    using SYNEMEX.JALNEBEX.Organisations.DAO.MsSQL;
    using SYNEMEX.JALNEBEX.Organisations.Domain;
    using SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts;
    using SYNEMEX.JALNEBEX.Users.Domain;
    using Organisation = SYNEMEX.JALNEBEX.Organisations.Domain.Organisation;

    /// <summary>
    /// Implements IOrganisationDao over the database context; instances keep no fields of their
    /// own, so the only setting they share is the static Type.
    /// </summary>
    public class OrganisationDaoUsingSYNEMEXDatabase : IOrganisationDao
    {
        /// <summary>
        /// Organisation type code that Create, Update and CreateParentLink write and that most
        /// queries filter on; being static, a change affects every instance and every thread at
        /// once.
        /// </summary>
        public static byte Type;

        /// <summary>
        /// Matches every membership, so RemoveAll with it empties the loaded Users collection of an
        /// organisation being deleted.
        /// </summary>
        private static readonly Predicate<OrganisationUser> IsDeleted = u =>
        {
            return true;
        };

        /// <summary>
        /// Matches every administrator entry in the same way, for the Administrators collection.
        /// </summary>
        private static readonly Predicate<OrganisationAdministrator> AdminIsDeleted = a =>
        {
            return true;
        };

        /// <summary>
        /// Construction runs the legacy migration every time, so building an instance opens a
        /// database connection and may execute a long transaction.
        /// </summary>
        public OrganisationDaoUsingSYNEMEXDatabase()
        {
            MigrateFromMssqlOrgDao();
        }

        public void MigrateFromMssqlOrgDao()
        {
            var msSqlDao = new OrganisationDao();

            // The context's own connection is used so the existence check, the initializer and the
            // raw commands all go to the same database.
            using (var db = new SYNEMEXContext())
            {
                using (var connection = db.Database.Connection)
                {
                    using (var command = connection.CreateCommand())
                    {
                        // Returns one true row only if a table named tbl_organisations exists;
                        // with no row, FirstOrDefault yields false and the whole migration is
                        // skipped.
                        var sqlString =
                            @"SELECT cast(1 as bit) WHERE EXISTS (SELECT * 
                 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'tbl_organisations')";


                        if (db.Database.SqlQuery<bool>(sqlString).FirstOrDefault())
                        {
                            // Forces Entity Framework's database initialization to run now, even
                            // if it already ran, before raw SQL writes to the ef_ tables.
                            db.Database.Initialize(true);

                            command.Connection = connection;

                            // Opened by hand because BeginTransaction and the raw commands need an
                            // open connection; the using block disposes it at the end.
                            connection.Open();

                            // Every later command shares this transaction, so no copy or delete is
                            // kept unless Commit is reached.
                            var transaction = connection.BeginTransaction();
                            command.Transaction = transaction;

                            // first copy 
                            command.CommandText = @"
WITH TopOrgs (id)
AS
(
	SELECT distinct targetObjectID  
  FROM [tbl_relationshipLinks]
  where linkName = 'TopLevelParent'
),
organisations (id, name, description, logopath, email, terminated,enabled, parent, level, path, root)
            AS
            (
	            SELECT o.Id as Id, o.name, o.description, o.logopath, o.email, o.terminated,o.enabled, cast(null as uniqueidentifier) as Parent, 0 AS LEVEL, CAST(o.name as nvarchar(max)) as path, o.Id as root FROM
	            dbo.tbl_organisations as o
	            INNER JOIN TopOrgs on o.id = TopOrgs.id	            
	            UNION ALL
	            SELECT rl.sourceObjectID as Id, o3.name, o3.description, o3.logopath, o3.email,  o3.terminated,o3.enabled,rl.targetObjectID as Parent, Level + 1, CAST(o2.path as nvarchar(max)) + CAST(o3.name as nvarchar(max)), root as path
	            FROM tbl_relationshipLinks as rl
	            INNER JOIN organisations as o2 on rl.targetObjectID = o2.id and rl.linkName = 'Parent' and rl.targetObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and rl.sourceObjectType = 'SYNEMEX.JALNEBEX.Organisations.Domain.Organisation, SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
	            INNER JOIN dbo.tbl_organisations as o3 on rl.sourceObjectID = o3.id	
            )
INSERT INTO ef_Organisation
([Id]
           ,[Name]
           ,[Description]
           ,[Email]
           ,[LogoPath]
           ,[Enabled]
           ,[ParentId]
           ,[CreatedBy]
           ,[CreatedOn]
           ,[LastModified]
           ,[LastModifiedBy]          
           ,[DeletedOn]
           ,[DeletedBy]
           ,[RootId])
SELECT id, name, description, email, logopath, enabled, parent, '00000000-0000-0000-0000-000000000000' as CreatedBy, convert(datetime, '2010-01-01') as CreatedOn, CASE WHEN terminated IS NULL THEN NULL ELSE terminated END as LastModified, CASE WHEN terminated IS NULL THEN NULL ELSE  '00000000-0000-0000-0000-000000000000' END as LastModifiedBy, CASE WHEN terminated IS NULL THEN NULL ELSE terminated END as DeletedOn, CASE WHEN terminated IS NULL THEN NULL ELSE  '00000000-0000-0000-0000-000000000000' END as DeletedBy, root 
FROM organisations";


                            // The statement just set walks each tree from the organisations named
                            // by TopLevelParent links down through Parent links whose source and
                            // target are both organisations, inserting one ef_Organisation row per
                            // node with its parent and the Id of its top organisation as RootId.
                            // For example, top A with child B and grandchild C gives A (parent
                            // null, root A), B (parent A, root A) and C (parent B, root A). A
                            // non-null terminated value fills LastModified and DeletedOn, so
                            // terminated organisations arrive soft-deleted.
                            command.ExecuteNonQuery();

                            // Reopens only if the previous command left the connection closed; the
                            // same check follows each later step so every statement runs on an
                            // open connection.
                            if (connection.State != ConnectionState.Open)
                            {
                                connection.Open();
                            }

                            command.CommandText = @"
INSERT INTO [ef_OrganisationUser]
           ([UserId]
           ,[OrganisationId]
            ,[CreatedOn]
,[CreatedBy])
  SELECT u.UserId as UserId, o.id as OrgId, GetDate(), '00000000-0000-0000-0000-000000000000'
  FROM [tbl_relationshipLinks] as ugu
  INNER JOIN [tbl_relationshipLinks] as ugo on ugu.sourceObjectID = ugo.targetObjectID and ugo.linkName = 'UserGroup'
  INNER JOIN [tbl_organisations] as o on ugo.sourceObjectID = o.id
  INNER JOIN dbo.aspnet_Users as u on ugu.targetObjectID = u.UserId
  INNER JOIN ef_Organisation as e on o.id = e.Id
  where ugu.linkName = 'User'";

                            // The statement just set turns group membership into direct
                            // organisation membership: a User link ties a group to a user, and a
                            // UserGroup link ties an organisation to that group. The join to
                            // ef_Organisation keeps only organisations the first copy inserted.
                            command.ExecuteNonQuery();

                            if (connection.State != ConnectionState.Open)
                            {
                                connection.Open();
                            }

                            // The legacy link rows, groups and organisations are deleted only
                            // after both copies, because the membership insert reads them. All of
                            // these steps run inside one transaction, so a failure part way rolls
                            // back the copies and leaves the legacy data in place.
                            command.CommandText = @"DELETE FROM [tbl_relationshipLinks] WHERE linkName = 'User'";

                            command.ExecuteNonQuery();

                            if (connection.State != ConnectionState.Open)
                            {
                                connection.Open();
                            }

                            command.CommandText = @"DELETE FROM [tbl_relationshipLinks] WHERE linkName = 'UserGroup'";

                            command.ExecuteNonQuery();

                            if (connection.State != ConnectionState.Open)
                            {
                                connection.Open();
                            }

                            // The group rows go once the links pointing at them are gone.
                            command.CommandText = @"DELETE FROM [user_group]";

                            command.ExecuteNonQuery();

                            if (connection.State != ConnectionState.Open)
                            {
                                connection.Open();
                            }

                            command.CommandText = @"DELETE FROM [tbl_organisations]";

                            command.ExecuteNonQuery();

                            // Only here are the copies and deletions made permanent; an exception
                            // before this line leaves the transaction uncommitted.
                            transaction.Commit();

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as the three-argument overload with an empty logo path.
        /// </summary>
        public Guid Create(string name, string description)
        {
            return this.Create(name, description, string.Empty);
        }

        public Guid Create(string name, string description, string logoPath)
        {
            using (var db = new SYNEMEXContext())
            {
                var o = db.Organisations.Create();

                o.Name = name;
                o.Description = description;
                o.LogoPath = logoPath;
                // Stamps the shared type so the Type-filtered queries of this class find the new
                // row.
                o.Type = Type;

                db.Organisations.Add(o);

                // The first save lets the database assign Id; RootId can only be set to that value
                // afterwards, hence the second save.
                db.SaveChanges();

                // A new organisation is the root of its own tree, e.g. Id X gives RootId X, until
                // CreateParentLink moves it under a parent.
                o.RootId = o.Id;

                db.SaveChanges();

                return o.Id;
            }
        }

        /// <summary>
        /// Delegates to the domain object; no database access happens here.
        /// </summary>
        public UserGroup GetUserGroupForOrganisation(Organisation org)
        {
            return org.PrimaryUserGroup();
        }

        /// <summary>
        /// Resolved through the UserGroup domain class, not through this DAO's context.
        /// </summary>
        public Organisation GetByPrimaryUserGroup(UserGroup userGroup)
        {
            return UserGroup.GetIdentifiableByPrimaryUserGroup<Organisation>(userGroup);
        }

        /// <summary>
        /// Returns the list as given, as the legacy DAO does.
        /// </summary>
        public List<Organisation> Children(List<Organisation> children)
        {
            return children;
        }

        /// <summary>
        /// FirstOrDefault gives null when no row with this Id passes the Basic filter for the
        /// current Type, and that null is handed to the mapper.
        /// </summary>
        public Organisation GetById(Guid id)
        {
            using (var db = new SYNEMEXContext())
                return
                    Mapper.Map<Organisation>(db.Organisations.Basic(Type)
                        .FirstOrDefault(o => o.Id == id));
        }

        /// <summary>
        /// ids.Contains becomes an SQL IN list, so an empty list yields no rows. Mapper.Map passed
        /// as a method group cannot become an expression tree, so Select binds to the in-memory
        /// overload: the filter runs in SQL and mapping runs on the fetched rows, which ToList
        /// forces before the context is disposed.
        /// </summary>
        public List<Organisation> GetByIds(List<Guid> ids)
        {
            using (var db = new SYNEMEXContext())
                return
                    db.Organisations.Basic(Type).Where(o => ids.Contains(o.Id)).Select(Mapper.Map<Organisation>)
                        .ToList();
        }

        /// <summary>
        /// Direct children only; grandchildren are not included.
        /// </summary>
        public List<Organisation> GetByParentId(Guid id)
        {
            using (var db = new SYNEMEXContext())
                return
                    db.Organisations.Basic(Type).Where(o => o.ParentId == id)
                        .Select(Mapper.Map<Organisation>)
                        .ToList();
        }

        /// <summary>
        /// Every organisation whose RootId equals the given Id, which for a root's Id is the whole
        /// tree including the root itself, since a root's RootId is its own Id.
        /// </summary>
        public List<Organisation> GetByTreeId(Guid id)
        {
            using (var db = new SYNEMEXContext())
                return
                    db.Organisations.Basic(Type).Where(o => o.RootId == id)
                        .Select(Mapper.Map<Organisation>)
                        .ToList();
        }

        /// <summary>
        /// All organisations passing the Basic filter for the current Type, mapped in memory as in
        /// GetByIds.
        /// </summary>
        public List<Organisation> GetAll()
        {
            using (var db = new SYNEMEXContext())
                return
                    db.Organisations.Basic(Type)
                        .Select(Mapper.Map<Organisation>)
                        .ToList();
        }

        /// <summary>
        /// Does nothing for a null organisation or one without an Id.
        /// </summary>
        public void Update(Organisation organisation)
        {
            if (organisation == null || !organisation.Id.HasValue)
                return;

            using (var db = new SYNEMEXContext())
            {
                // A stub holding the key is attached instead of loading the row. Attach records
                // the stub's values as the originals, so after mapping only properties whose
                // values now differ from the stub are written in the UPDATE.
                var o =
                    new SYNEMEX.Database.DAO.Models.Organisations.Organisation {Id = organisation.Id.GetValueOrDefault(), CreatedBy = Guid.Empty, CreatedOn = DateTime.UtcNow}
                        ;

                db.Organisations.Attach(o);

                Mapper.Map(organisation, o);

                // Set after mapping, so any Type value coming from the domain object is replaced
                // by the shared Type.
                o.Type = Type;

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Returns true whenever it does not throw, including when no organisation has that Id.
        /// </summary>
        public bool Delete(Guid id, bool children)
        {
            using (var db = new SYNEMEXContext())
            {
                {
                    // With children true the whole subtree and the organisation's memberships,
                    // agreements, administrators and invitations are removed in one SaveChanges;
                    // an Id that is missing or of another Type removes nothing.
                    if (children)
                    {
                        var parent =
                            db.Organisations.Where(o => o.Id == id && o.Type == Type).Include(a => a.Children)
                                .FirstOrDefault();

                        DeleteChildren(db, parent);
                    }
                    else
                    {
                        // This lookup has no Type filter. An organisation with any loaded child is
                        // refused with a DbUpdateException before anything is marked for removal.
                        var org = db.Organisations.Where(a => a.Id == id).Include(a => a.Children).FirstOrDefault();
                        if (org != null)
                        {
                            if (org.Children.Any())
                                throw new DbUpdateException(
                                    "An error occurred while updating the entries. See the inner exception for details.");

                            db.Organisations.Remove(org);
                        }
                    }

                    // One save commits every removal marked in either branch.
                    db.SaveChanges();
                }

                return true;
            }
        }

        /// <summary>
        /// Depth first: each child's subtree is cleared before the node, so all removals are marked
        /// in the same context before the caller saves. With deleteParent false only the node's own
        /// dependents go and the node stays; its children are still removed, because the recursive
        /// calls use the default true.
        /// </summary>
        private void DeleteChildren(SYNEMEXContext db, SYNEMEX.Database.DAO.Models.Organisations.Organisation parent, bool deleteParent = true)
        {
            if (parent == null)
                return;

            // Copied to a list because removing children during the loop changes the collection
            // being walked.
            var children = parent.Children.ToList();

            foreach (var child in children)
            {
                DeleteChildren(db, child);
            }

            // delete assigned users
            db.Entry(parent).Collection(o => o.Users).Load();

            // Users was loaded explicitly just before, so RemoveAll acts on every membership row
            // of this organisation rather than on an unloaded collection.
            parent.Users.RemoveAll(IsDeleted);


            if (parent.Agreements != null)
            {
                // Accepted agreements are removed before the agreement they belong to; both lists
                // are copied with ToList because Remove alters the collections being iterated.
                foreach (var agreement in parent.Agreements.ToList())
                {
                    foreach (var acceptedAgreement in agreement.AcceptedAgreements.ToList())
                    {
                        db.AcceptedAgreements.Remove(acceptedAgreement);

                    }
                    db.Agreements.Remove(agreement);
                }
            }

            parent.Administrators.RemoveAll(AdminIsDeleted);

            // Copied with ToList so removing invitations does not alter the collection while
            // ForEach runs.
            parent.Invitations.ToList().ForEach(a => { db.Invitations.Remove(a); });
            
            // Only marked here; nothing is deleted until the caller's SaveChanges.
            if (deleteParent)
                db.Organisations.Remove(parent);
        }

        /// <summary>
        /// The non-forced path: trees are deleted through the change tracker, root by root.
        /// </summary>
        public void DeleteAll()
        {
            this.DeleteAll(false);
        }

        public void DeleteAll(bool force)
        {
            using (var db = new SYNEMEXContext())
            {
                if (force)
                {
                    // Forced mode uses EntityFramework.Extended batch deletes, which run at once
                    // against every row regardless of Type; dependent tables go first and
                    // Organisations last, matching the order of the foreign keys.
                    db.Invitations.Delete();
                    db.OrganisationUsers.Delete();
                    db.OrganisationAdministrators.Delete();
                    db.OrganisationValidEmailDomains.Delete();
                    db.OrganisationLicences.Delete();
                    db.AcceptedAgreements.Delete();
                    db.Agreements.Delete();
                    db.Organisations.Delete();

                    db.SaveChanges(true);
                }
                else
                {
                    db.SaveChanges(force);

                    // Only roots (no ParentId) of this Type are loaded, with their first level of
                    // dependents included; DeleteChildren then reaches each descendant through
                    // Children.
                    var orgs = db.Organisations.Where(o => o.ParentId == null && o.Type == Type).Include(a => a.Children)
                        .Include(a => a.Users)
                        .Include(a => a.Administrators).Include(a => a.Agreements).Include(a => a.Agreements.Select(b=>b.AcceptedAgreements)).ToList();

                    foreach (var org in orgs)
                    {
                        DeleteChildren(db, org);
                    }

                    db.SaveChanges(force);
                }
            }
        }

        /// <summary>
        /// Contains becomes an SQL LIKE match on any part of the name.
        /// </summary>
        public List<Organisation> Search(string term)
        {
            using (var db = new SYNEMEXContext())
                return
                    db.Organisations.Basic(Type).Where(o => (o.Name.Contains(term)))
                        .Select(Mapper.Map<Organisation>).ToList();
        }

        /// <summary>
        /// Returns null, not an empty list, for a null or unsaved organisation; otherwise the
        /// direct children of that organisation, provided it is of the current Type, passed through
        /// HideDeleted.
        /// </summary>
        public List<Organisation> Children(Organisation org)
        {
            if (org == null || !org.Id.HasValue)
                return null;

            using (var db = new SYNEMEXContext())
                return
                    db.Organisations.Where(o => o.Id == org.Id && o.Type == Type).SelectMany(a => a.Children)
                        .HideDeleted()
                        .Select(Mapper.Map<Organisation>)
                        .ToList();
        }

        /// <summary>
        /// Include loads the parent in the same query; the result is null when the child is missing
        /// or of another Type, and the mapped parent otherwise.
        /// </summary>
        public Organisation Parent(Organisation org)
        {
            if (org == null || !org.Id.HasValue)
                return null;

            using (var db = new SYNEMEXContext())
            {
                var item =
                    db.Organisations.Include(a => a.Parent)
                        .FirstOrDefault(o => o.Id == org.Id && o.Type == Type);

                return
                    item != null ? Mapper.Map<Organisation>(item.Parent) : null;
            }
        }

        /// <summary>
        /// org.Id is read with no null check, so org must not be null.
        /// </summary>
        public void DeleteContainerItems(Organisation org, bool deleteChildren)
        {
            using (var db = new SYNEMEXContext())
            {
                // If the organisation is not found, item is null and DeleteChildren returns at
                // once, but SaveChanges still runs. Only with deleteChildren true are the whole
                // subtree below and the organisation's own memberships removed, while the
                // organisation itself stays; with false nothing is removed.
                var item = db.Organisations.Where(o => o.Id == org.Id && o.Type == Type).Include(a => a.Children).FirstOrDefault();
                if (deleteChildren)
                    DeleteChildren(db, item, false);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Walks from the user row through its membership rows to the organisations, so a user with
        /// no membership rows, or an unknown Id, gets an empty list.
        /// </summary>
        public List<Organisation> GetOrganisationsForUser(Guid userId)
        {
            using (var db = new SYNEMEXContext())
                return
                        db.aspnet_Users.Where(a => a.UserId == userId).SelectMany(u => u.Organisations).HideDeleted().Select(o => o.Organisation)
                        .Basic(Type)
                        .Select(Mapper.Map<Organisation>).ToList();
        }

        /// <summary>
        /// Moves an organisation under a new parent and carries its whole subtree into the parent's
        /// tree by copying RootId.
        /// </summary>
        public void CreateParentLink(Organisation child, Organisation parent)
        {
            try
            {
                if (parent == null || child == null || !child.Id.HasValue || !parent.Id.HasValue)
                    return;

                using (var db = new SYNEMEXContext())
                {
                    // Find checks the context first and then the database by key; a missing parent
                    // leaves everything unchanged.
                    var o = db.Organisations.Find(parent.Id);

                    if (o != null)
                    {
                        // The child is updated through an attached stub instead of being loaded.
                        // RootId is copied from the parent to this child and to all of its
                        // descendants.
                        var link = new SYNEMEX.Database.DAO.Models.Organisations.Organisation {Id = child.Id.Value, CreatedBy = Guid.Empty, CreatedOn = DateTime.UtcNow };

                        db.Organisations.Attach(link);

                        link.ParentId = parent.Id.Value;
                        link.RootId = o.RootId;
                        link.Type = Type;

                        var ids = new List<Guid> { child.Id.Value };
                        // Level by level: for child C with child D and grandchild E, the first
                        // pass finds D, the second E, the third nothing, and the loop ends.
                        while (ids.Any())
                        {
                            // Matches on the stored ParentId, so the first pass finds the child's
                            // existing children in the database; the child's new ParentId does not
                            // change which rows are found.
                            var descendants = db.Organisations.Where(d => d.ParentId.HasValue && ids.Contains(d.ParentId.Value)).ToList();
                            // These rows are tracked, so their new RootId is written by the
                            // SaveChanges below together with the stub's changes.
                            descendants.ForEach(d => d.RootId = o.RootId);
                            ids = descendants.Select(d => d.Id).ToList();
                        }

                        db.SaveChanges();
                    }
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Validation errors from SaveChanges stop here and the method returns normally;
                // other exceptions propagate.
                var exceptionErrors = ex.EntityValidationErrors;
            }
        }

        /// <summary>
        /// Returns the tree below org in display order with each name prefixed by indentation; an
        /// org without an Id sends Guid.Empty, which matches no root, so the list comes back empty.
        /// </summary>
        public List<Organisation> IndentedOrganisationList(Organisation org, string indentString, int indent = 0)
        {
            var items = new List<Organisation>();

            if (org != null)
            {
                using (var db = new SYNEMEXContext())
                {
                    using (var connection = db.Database.Connection)
                    {
                        using (var command = connection.CreateCommand())
                        {
                            command.Connection = connection;
                            // Opened by hand because the command is executed directly on the
                            // context's connection, outside Entity Framework.
                            connection.Open();

                            var param = command.CreateParameter();
                            param.ParameterName = "rootId";
                            param.Value = org.Id.GetValueOrDefault();
                            param.DbType = System.Data.DbType.Guid;
                            command.Parameters.Add(param);

                            var param1 = command.CreateParameter();
                            param1.ParameterName = "indentString";
                            param1.Value = indentString;
                            param1.DbType = System.Data.DbType.String;
                            command.Parameters.Add(param1);

                            var param2 = command.CreateParameter();
                            param2.ParameterName = "orgType";
                            param2.Value = Type;
                            param2.DbType = System.Data.DbType.Byte;
                            command.Parameters.Add(param2);
                            // The SQL matches the static Type, and
                            // skips soft-deleted descendants but not a soft-deleted root. Sorting
                            // by the concatenated name path puts each organisation right after its
                            // parent.
                            command.CommandText = @"
WITH organisations (id, name, description, logopath, email, enabled, parent, level, path)
AS
(
	SELECT o.Id as Id, o.name, o.description, o.logopath, o.email,o.enabled, cast(null as uniqueidentifier) as Parent, 0 AS LEVEL, CAST(o.name as nvarchar(max)) as path FROM
	ef_Organisation as o
	WHERE o.id = @rootId and o.Type = @orgType
	UNION ALL
	SELECT o.id, o.name, o.description, o.logopath, o.email, o.enabled, o.ParentId, Level + 1, CAST(o2.path as nvarchar(max)) + CAST(o.name as nvarchar(max)) as path
	FROM ef_Organisation as o
	INNER JOIN organisations as o2 on o.ParentId = o2.id and o.DeletedOn is null and o.Type = @orgType
)
SELECT id, REPLICATE(@indentString, level*2) + name as name, description, logopath, email,enabled from organisations
order by path
";



                            // Each name is prefixed by REPLICATE(indentString, level*2): with
                            // indentString "-" a grandchild at level 2 gets "----". Rows are
                            // turned into domain objects by the legacy DAO's static reader, so the
                            // selected column names must suit it.
                            using (var dr = command.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    items.Add(OrganisationDao.GetFromDataRowStatic(dr));
                                }
                            }
                        }
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// Adds a membership only when no row for the pair exists; the check does not go through
        /// HideDeleted, so any row for the pair, whatever its state, prevents a second one.
        /// </summary>
        public void AddUserToOrganisation(Organisation org, User user)
        {
            if (org == null || user == null || !org.Id.HasValue || !user.Id.HasValue)
                return;

            var orgId = org.Id.Value;
            var userId = user.Id.Value;

            using (var db = new SYNEMEXContext())
            {
                if (!db.OrganisationUsers.Any(o => o.OrganisationId == orgId && o.UserId == userId))
                {
                    var organisationUser = new OrganisationUser
                    {
                        OrganisationId = orgId,
                        UserId = userId
                    };

                    db.OrganisationUsers.Add(organisationUser);
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Removes only a row that passes HideDeleted; if there is none, nothing is saved.
        /// </summary>
        public void RemoveUserFromOrganisation(Organisation org, User user)
        {
            if (org == null || user == null || !org.Id.HasValue || !user.Id.HasValue)
                return;

            var orgId = org.Id.Value;
            var userId = user.Id.Value;

            using (var db = new SYNEMEXContext())
            {
                var u = db.OrganisationUsers.HideDeleted().Where(o => o.OrganisationId == orgId && o.UserId == userId).FirstOrDefault();
                if (u != null)
                {
                    db.OrganisationUsers.Remove(u);
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as AddUserToOrganisation, for the administrators table.
        /// </summary>
        public void AddAdminToOrganisation(Organisation org, User user)
        {
            if (org == null || user == null || !org.Id.HasValue || !user.Id.HasValue)
                return;

            var orgId = org.Id.Value;
            var userId = user.Id.Value;

            using (var db = new SYNEMEXContext())
            {
                if (!db.OrganisationAdministrators.Any(o => o.OrganisationId == orgId && o.UserId == userId))
                {
                    var organisationAdmin = new OrganisationAdministrator
                    {
                        OrganisationId = orgId,
                        UserId = userId
                    };

                    db.OrganisationAdministrators.Add(organisationAdmin);

                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as RemoveUserFromOrganisation, for the administrators table.
        /// </summary>
        public void RemoveAdminFromOrganisation(Organisation org, User user)
        {
            if (org == null || user == null || !org.Id.HasValue || !user.Id.HasValue)
                return;

            var orgId = org.Id.Value;
            var userId = user.Id.Value;

            using (var db = new SYNEMEXContext())
            {
                var u = db.OrganisationAdministrators.HideDeleted().Where(o => o.OrganisationId == orgId && o.UserId == userId).FirstOrDefault();
                if (u != null)
                {
                    db.OrganisationAdministrators.Remove(u);
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Returns an empty list for a null or unsaved organisation; only members of this
        /// organisation itself are read.
        /// </summary>
        public List<User> GetUsersForOrganisation(Organisation org, bool includeChildren)
        {
            if (org == null || !org.Id.HasValue)
                return new List<User>();

            using (var db = new SYNEMEXContext())
            {
                // The query is shaped into an anonymous type so it runs in SQL, materialised with
                // ToList, and only then are User objects built in memory, because their
                // constructor cannot be translated to SQL. A missing FirstName or LastName
                // property yields null through SQL null handling instead of an exception.
                var users = db.Organisations.Where(o => o.Id == org.Id.Value && o.Type == Type).SelectMany(a => a.Users).HideDeleted()
                    .Select(o => o.User).Include(u => u.aspnet_Membership)
                    .Include(u => u.ProfileProperties).Select(
                    su =>
                        new
                        {
                            Id = su.UserId,
                            Username = su.UserName,
                            Email = su.aspnet_Membership.Email,
                            FirstName =
                                su.ProfileProperties.FirstOrDefault(p => p.PropertyName == "FirstName").PropertyValueString,
                            LastName =
                                su.ProfileProperties.FirstOrDefault(p => p.PropertyName == "LastName").PropertyValueString
                        })
                    .ToList().Select(
                    u =>
                        new User(u.Id, u.Username, u.Email, u.FirstName, u.LastName, false));

                return users
                    .ToList();
            }
        }

        /// <summary>
        /// Same query shape as GetUsersForOrganisation, reading the Administrators rows instead of
        /// Users.
        /// </summary>
        public List<User> GetAdminsForOrganisation(Organisation org)
        {
            if (org == null || !org.Id.HasValue)
                return new List<User>();

            using (var db = new SYNEMEXContext())
            {
                var users = db.Organisations.Where(o => o.Id == org.Id.Value && o.Type == Type).SelectMany(a => a.Administrators).HideDeleted()
                    .Select(o => o.User).Include(u => u.aspnet_Membership)
                    .Include(u => u.ProfileProperties).Select(
                    su =>
                        new
                        {
                            Id = su.UserId,
                            Username = su.UserName,
                            Email = su.aspnet_Membership.Email,
                            FirstName =
                                su.ProfileProperties.FirstOrDefault(p => p.PropertyName == "FirstName").PropertyValueString,
                            LastName =
                                su.ProfileProperties.FirstOrDefault(p => p.PropertyName == "LastName").PropertyValueString
                        })
                    .ToList().Select(
                    u =>
                        new User(u.Id, u.Username, u.Email, u.FirstName, u.LastName, false))
                    .ToList();

                return users.ToList();
            }
        }

        /// <summary>
        /// Members of the organisation whose account is active (Registered or Active), or, with
        /// active false, whose account is in any other status; users marked Deleted are left out.
        /// </summary>
        public List<User> GetAccountsForOrganisation(Organisation org, bool active)
        {
            var users = new List<User>();

            if (org == null || !org.Id.HasValue)
                return users;

            // Only these two fixed strings are ever appended to the SQL.
            var status =
                active
                    ? "and ( ac.status = 'Registered' Or ac.status = 'Active' )"
                    : "and ( ac.status != 'Registered' And ac.status != 'Active' )";

            using (var db = new SYNEMEXContext())
            {
                using (var connection = db.Database.Connection)
                {
                    // Raw SQL is used because account status lives in legacy tables reached
                    // through AccountToUser relationship links.
                    connection.Open();

                    var command = connection.CreateCommand();
                    command.Connection = connection;

                    var param = command.CreateParameter();
                    param.ParameterName = "orgId";
                    param.Value = org.Id.Value;
                    param.DbType = System.Data.DbType.Guid;
                    command.Parameters.Add(param);

                    var typeParam = command.CreateParameter();
                    typeParam.ParameterName = "type";
                    typeParam.Value = Type;
                    typeParam.DbType = System.Data.DbType.Byte;
                    command.Parameters.Add(typeParam);

                    // Table names come from the context's mapping, the organisation Id and Type go
                    // in as parameters, and the status clause is appended after the WHERE so it is
                    // ANDed onto it. A user with a Deleted metadata row is excluded by the
                    // um.metaValue is null test.
                    command.CommandText = string.Format(@"
SELECT u.UserId, m.Email, u.UserName, fn.PropertyValueString as FirstName, ln.PropertyValueString as LastName
FROM {0} as o
INNER JOIN {1} as ou on o.Id = ou.OrganisationId and ou.DeletedOn is null
INNER JOIN dbo.aspnet_Membership as m on m.UserId = ou.UserId
INNER JOIN dbo.aspnet_Users as u on m.UserId = u.UserId
INNER JOIN tbl_relationshipLinks as ua on ua.sourceObjectID = u.UserId and ua.linkName = 'AccountToUser'  and ua.sourceObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and ua.targetObjectType = 'SYNEMEX.Accounts.Domain.Account, SYNEMEX.Accounts, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
INNER JOIN [dbo].[account] as ac on ac.accountId = ua.targetObjectID
LEFT OUTER JOIN dbo.aspnet_Profile as fn on fn.UserId = u.UserId and fn.PropertyName = 'FirstName'
LEFT OUTER JOIN dbo.aspnet_Profile as ln on ln.UserId = u.UserId and ln.PropertyName = 'LastName'
LEFT OUTER JOIN dbo.tbl_metaDataItems as um on um.objectId = u.UserId and um.metaKey = 'Deleted' and um.objectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
WHERE um.metaValue is null and o.Id = @orgId and o.Type = @type
", db.GetTableName<SYNEMEX.Database.DAO.Models.Organisations.Organisation>(), db.GetTableName<OrganisationUser>()) + status;

                    using (var dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Column order in the SELECT is UserId, Email, UserName, FirstName,
                            // LastName, so index 2 is the username and index 1 the email. A
                            // missing profile name comes back as DBNull, whose ToString is an
                            // empty string.
                            users.Add(
                                new User(
                                    Guid.Parse(dr[0].ToString()),
                                    dr[2].ToString(),
                                    dr[1].ToString(),
                                    dr[3].ToString(),
                                    dr[4].ToString(),
                                    false));
                        }
                    }
                }
            }

            return users;
        }

        /// <summary>
        /// Builds an eight-column table keyed on id and fills it with the tree below id, each row
        /// carrying the count of active members in that organisation and all its descendants.
        /// Guid.Empty returns the empty table with its schema.
        /// </summary>
        public DataTable GetOrganisationListWithUserNumbers(Guid id)
        {
            var data = new DataTable();

            // Declare DataColumn variable and create the id column.
            var column = new DataColumn();
            column.DataType = System.Type.GetType("System.Guid");
            column.ColumnName = "id";
            column.Unique = true;
            column.AutoIncrement = false;
            data.Columns.Add(column);

            // Create second column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Guid");
            column.ColumnName = "parentId";
            column.Unique = false;
            column.AutoIncrement = false;
            data.Columns.Add(column);

            // Create name column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "name";
            column.AutoIncrement = false;
            column.ReadOnly = false;
            column.Unique = false;
            data.Columns.Add(column);

            // Create description column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "description";
            column.AutoIncrement = false;
            column.ReadOnly = false;
            column.Unique = false;
            data.Columns.Add(column);

            // Create logo path column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "logopath";
            column.AutoIncrement = false;
            column.ReadOnly = false;
            column.Unique = false;
            data.Columns.Add(column);

            // Create email column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "email";
            column.AutoIncrement = false;
            column.ReadOnly = false;
            column.Unique = false;
            data.Columns.Add(column);

            // Create enabled column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Boolean");
            column.ColumnName = "enabled";
            column.AutoIncrement = false;
            column.ReadOnly = false;
            column.Unique = false;
            data.Columns.Add(column);

            // Create active users column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "activeUsers";
            column.AutoIncrement = false;
            column.ReadOnly = false;
            column.Unique = false;
            data.Columns.Add(column);

            // Make the ID column the primary key column.
            var pk = new[]
            {
                data.Columns["id"]
            };

            data.PrimaryKey = pk;


            if (id != Guid.Empty)
            {
                using (var db = new SYNEMEXContext())
                {
                    using (var connection = db.Database.Connection)
                    {
                        connection.Open();

                        var command = connection.CreateCommand();
                        command.Connection = connection;

                        var param = command.CreateParameter();
                        param.ParameterName = "rootId";
                        param.Value = id;
                        param.DbType = System.Data.DbType.Guid;
                        command.Parameters.Add(param);

                        var typeParam = command.CreateParameter();
                        typeParam.ParameterName = "orgType";
                        typeParam.Value = Type;
                        typeParam.DbType = System.Data.DbType.Byte;
                        command.Parameters.Add(typeParam);

                        // The first CTE copies the tree into a table variable; a cursor then walks
                        // it and, for each organisation, rebuilds its own subtree and counts
                        // active, non-deleted members across it. So counts roll up: a root with 2
                        // active members and a child with 3 gives 5 for the root and 3 for the
                        // child. Rows are sorted by name only, not by tree position.
                        command.CommandText =
            		                string.Format(@"
             DECLARE @orgTable TABLE (orgId UniqueIdentifier,name nvarchar(500),description nvarchar(2000),logopath nvarchar(500),parentId UniqueIdentifier,email nvarchar(500),enabled bit,activeUsers int DEFAULT 0);
            WITH organisations (id, name, description, logopath, email, enabled, parent, level, path)
            AS
            (
	            SELECT o.Id as Id, o.name, o.description, o.logopath, o.email ,o.enabled, cast(null as uniqueidentifier) as Parent, 0 AS LEVEL, CAST(o.name as nvarchar(max)) as path FROM
	            {0} as o
	            WHERE o.id = @rootId and o.Type = @orgType
	            UNION ALL
	            SELECT o.Id as Id, o.name, o.description, o.logopath, o.email, o.enabled, ParentId, Level + 1, CAST(o.name as nvarchar(max)) as path FROM
	            {0} as o            	            
	            INNER JOIN organisations as o2 on o.ParentId = o2.id and o.DeletedOn is null and o.Type = @orgType        
            )
            INSERT INTO @orgTable
            SELECT 
            o.Id as Id,
            o.name,
            o.description,
            o.logopath,
            o.parent,            
            o.email,
            o.enabled,
            0
            from organisations as o

            DECLARE @orgID UniqueIdentifier
            declare cur CURSOR LOCAL for 
            SELECT orgId from @orgTable
            open cur
            fetch next from cur into @orgID
            while @@FETCH_STATUS = 0 BEGIN

            WITH organisations (id, parent, level)
            AS
            (
	            SELECT o.Id as Id, cast(null as uniqueidentifier) as Parent, 0 AS LEVEL FROM
	            {0} as o
	            WHERE o.id = @orgID and o.Type=@orgType
	            UNION ALL	           
	            SELECT o.Id as Id, ParentId, Level + 1 FROM
	            {0} as o            	            
	            INNER JOIN organisations as o2 on o.ParentId = o2.id and o.DeletedOn is null and o.Type = @orgType
            )
            UPDATE @orgTable  SET activeUsers =(	SELECT COUNT(u.UserName) from organisations as o
											INNER JOIN ef_OrganisationUser as ou on o.id = ou.OrganisationId
								            INNER JOIN dbo.aspnet_Membership as m on m.UserId = ou.UserId
								            INNER JOIN dbo.aspnet_Users as u on m.UserId = u.UserId
								            LEFT OUTER JOIN dbo.aspnet_Profile as fn on fn.UserId = u.UserId and fn.PropertyName = 'FirstName'
								            LEFT OUTER JOIN dbo.aspnet_Profile as ln on ln.UserId = u.UserId and ln.PropertyName = 'LastName'
								            INNER JOIN tbl_relationshipLinks as ua on ua.sourceObjectID = u.UserId and ua.linkName = 'AccountToUser'  and ua.sourceObjectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null' and ua.targetObjectType = 'SYNEMEX.Accounts.Domain.Account, SYNEMEX.Accounts, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
								            INNER JOIN [dbo].[account] as ac on ac.accountId = ua.targetObjectID
								            LEFT OUTER JOIN dbo.tbl_metaDataItems as um on um.objectId = m.UserId and um.metaKey = 'Deleted' and um.objectType = 'SYNEMEX.JALNEBEX.Users.Domain.User, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null'
								            where um.metaValue is null
								            and um.metaValue is null
								            and ( ac.status = 'Registered' Or ac.status = 'Active' )
            )
            WHERE orgId = @orgID
            fetch next from cur into @orgID;
            END
            SELECT orgId as id,name,description,logopath,email,parentId,enabled,activeUsers  FROM @orgTable
            ORDER BY name
",db.GetTableName<SYNEMEX.Database.DAO.Models.Organisations.Organisation>());
                        using (var dr = command.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                var row = data.NewRow();

                                row["id"] = new Guid(dr["id"].ToString());
                                // Index 5 is parentId in the final SELECT; the root's null parent
                                // becomes Guid.Empty.
                                row["parentId"] = dr.IsDBNull(5) ? Guid.Empty : new Guid(dr["parentId"].ToString());
                                row["name"] = Convert.ToString(dr["name"]);
                                row["description"] = Convert.ToString(dr["description"]);
                                row["email"] = Convert.ToString(dr["email"]);
                                row["logopath"] = Convert.ToString(dr["logopath"]);
                                row["enabled"] = Convert.ToBoolean(dr["enabled"]);
                                // Assigned as a string; the Int32 column converts it back on
                                // assignment.
                                row["activeUsers"] = Convert.ToString(dr["activeUsers"]);

                                data.Rows.Add(row);
                            }
                        }
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// True when the organisation has no ParentId. First throws if no row of this Type has that
        /// Id, unlike the null checks above, which return false.
        /// </summary>
        public bool IsTopLevelParent(Organisation org)
        {
            if (org == null || !org.Id.HasValue)
                return false;

            using (var db = new SYNEMEXContext())
            {
                return
                    db.Organisations.Basic(Type).Where(o => o.Id == org.Id.Value)
                        .Select(o => !o.ParentId.HasValue)
                        .First();
            }
        }
    }
}
