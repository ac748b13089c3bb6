/*
 * Keeps the learning area's structures, assignments, SCO entries, resources and certificate links
 * in public lists and dictionaries that tests fill and read directly. Structure storage lives in
 * each instance. Users and groups live in static lists shared by every instance, so a test must
 * clear those lists before use. Each method works with LINQ over these collections, with no checks
 * beyond what the lookups need.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SYNEMEX.JALNEBEX.InputOutput.Domain;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.Users.Domain.DataContracts;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain.DataContracts;

namespace Backend.Net48.Tests.Vle
{
    /// <summary>
    /// The learning area's storage held in memory, registered in IoC by the tests in place of the
    /// SQL one.
    /// </summary>
    public class InMemoryStructureDao : IStructureDao
    {
        public readonly List<Structure> Structures = new List<Structure>();
        /// <summary>
        /// Item1 is the structure id, Item2 the user id and Item3 the group id. The two setters
        /// below fill only one of Item2 and Item3 per row.
        /// </summary>
        public readonly List<Tuple<Guid, Guid?, Guid?>> Assignments = new List<Tuple<Guid, Guid?, Guid?>>();
        public readonly List<ScoEntry> Entries = new List<ScoEntry>();
        public readonly Dictionary<Guid, byte[]> Resources = new Dictionary<Guid, byte[]>();
        /// <summary>
        /// Keyed by structure id and user id; the value is the certificate's resource id.
        /// </summary>
        public readonly Dictionary<Tuple<Guid, Guid>, Guid> Certificates = new Dictionary<Tuple<Guid, Guid>, Guid>();

        public Structure GetById(Guid id) { return Structures.FirstOrDefault(s => s.Id == id); }
        /// <summary>
        /// The order argument is ignored, and structures come back in insertion order.
        /// </summary>
        public List<Structure> GetAll(StructureOrder order) { return Structures.ToList(); }
        public void Save(Structure structure)
        {
            // Only a structure without an id gets one and is added; saving a structure that
            // already has an id does not touch the list.
            if (!structure.Id.HasValue) { structure.Id = Guid.NewGuid(); Structures.Add(structure); }
        }
        public void Delete(Guid id) { Structures.RemoveAll(s => s.Id == id); }
        public List<Guid> GetAssignedStructureIds(Guid? userId, IEnumerable<Guid> userGroupIds)
        {
            var groups = userGroupIds.ToList();
            // With a null user only group rows match. Distinct makes a structure count once even
            // when it is reached both directly and through a group.
            return Assignments.Where(a => (userId.HasValue && a.Item2 == userId) || (a.Item3.HasValue && groups.Contains(a.Item3.Value)))
                .Select(a => a.Item1).Distinct().ToList();
        }
        public void SetUserAssignments(Guid userId, IEnumerable<Guid> structureIds)
        {
            // Replaces all of the user's assignments and keeps every group row.
            Assignments.RemoveAll(a => a.Item2 == userId);
            Assignments.AddRange(structureIds.Select(s => Tuple.Create(s, (Guid?)userId, (Guid?)null)));
        }
        public void SetUserGroupAssignments(Guid userGroupId, IEnumerable<Guid> structureIds)
        {
            Assignments.RemoveAll(a => a.Item3 == userGroupId);
            Assignments.AddRange(structureIds.Select(s => Tuple.Create(s, (Guid?)null, (Guid?)userGroupId)));
        }
        public List<ScoEntry> GetEntries(Guid structureId) { return Entries.Where(e => e.StructureId == structureId).ToList(); }
        public void DeleteEntries(Guid structureId, string scoId)
        {
            // With a null scoId this drops the structure's anonymous entries, those with no user,
            // rather than entries of a null SCO. Otherwise it drops that SCO's entries for every
            // user.
            Entries.RemoveAll(e => e.StructureId == structureId && (scoId == null ? !e.UserId.HasValue : e.ScoId == scoId));
        }
        public Resource GetResource(Guid id)
        {
            // Each call returns a new stream over the stored bytes, named "resource". An unknown
            // id gives null.
            return Resources.ContainsKey(id) ? new Resource { Id = id, FileName = "resource", FileData = new MemoryStream(Resources[id]) } : null;
        }
        public void SaveResource(Resource resource)
        {
            if (!resource.Id.HasValue) resource.Id = Guid.NewGuid();
            // Saving under an id that already exists overwrites its bytes.
            Resources[resource.Id.Value] = SYNEMEX.Library.Domain.Converter.ConvertToByteArray(resource.FileData);
        }
        public void DeleteResource(Guid id) { Resources.Remove(id); }
        public Guid? GetCertificateId(Guid structureId, Guid userId)
        {
            Guid id;
            // Returns null when no certificate has been saved for that structure and user.
            return Certificates.TryGetValue(Tuple.Create(structureId, userId), out id) ? id : (Guid?)null;
        }
        public void SaveCertificateId(Guid structureId, Guid userId, Guid resourceId) { Certificates[Tuple.Create(structureId, userId)] = resourceId; }
    }

    public class InMemoryUserDao : IUserDao
    {
        /// <summary>
        /// Static, so the list outlives every DAO instance that IoC creates. VleTestBase clears it
        /// for each test.
        /// </summary>
        public static readonly List<User> Users = new List<User>();
        public User GetById(Guid id) { return Users.FirstOrDefault(u => u.Id == id); }
        public User GetByUserName(string userName) { return Users.FirstOrDefault(u => u.UserName == userName); }
        /// <summary>
        /// Every stored user needs an Id, because Id.Value is read.
        /// </summary>
        public List<User> GetByIds(List<Guid> ids) { return Users.Where(u => ids.Contains(u.Id.Value)).ToList(); }
        public List<User> GetAll() { return Users.ToList(); }
    }

    public class InMemoryUserGroupDao : IUserGroupDao
    {
        public static readonly List<UserGroup> Groups = new List<UserGroup>();
        public UserGroup GetById(Guid id) { return Groups.FirstOrDefault(g => g.Id == id); }
        public List<UserGroup> GetByIds(List<Guid> ids) { return Groups.Where(g => ids.Contains(g.Id.Value)).ToList(); }
    }
}
