using System;
using System.Collections.Generic;
using SYNEMEX.JALNEBEX.InputOutput.Domain;

namespace SYNEMEX.JALNEBEX.VLE.Domain.DataContracts
{
    /// <summary>
    /// Storage of the learning area: structures, their assignments to users and user groups, the
    /// SCO entries recorded for learners, and stored files (images, certificates).
    /// </summary>
    public interface IStructureDao
    {
        /// <summary>Null when there is no such structure.</summary>
        Structure GetById(Guid id);

        /// <summary>Every structure, in the given order.</summary>
        List<Structure> GetAll(StructureOrder order);

        /// <summary>Inserts a structure whose Id is null (giving it one) or updates it.</summary>
        void Save(Structure structure);

        /// <summary>Deletes the structure with its assignments, entries and certificates.</summary>
        void Delete(Guid id);

        /// <summary>The structures assigned to the user directly or to any of the groups.</summary>
        List<Guid> GetAssignedStructureIds(Guid? userId, IEnumerable<Guid> userGroupIds);

        /// <summary>Makes the structures the only ones directly assigned to the user.</summary>
        void SetUserAssignments(Guid userId, IEnumerable<Guid> structureIds);

        /// <summary>Makes the structures the only ones assigned to the user group.</summary>
        void SetUserGroupAssignments(Guid userGroupId, IEnumerable<Guid> structureIds);

        List<ScoEntry> GetEntries(Guid structureId);

        /// <summary>Deletes the entries of one SCO, or (scoId null) the anonymous verification entries.</summary>
        void DeleteEntries(Guid structureId, string scoId);

        /// <summary>Null when there is no such resource.</summary>
        Resource GetResource(Guid id);

        /// <summary>Stores the resource's content, giving it an Id.</summary>
        void SaveResource(Resource resource);

        void DeleteResource(Guid id);

        /// <summary>The id of the certificate resource stored for the learner, or null.</summary>
        Guid? GetCertificateId(Guid structureId, Guid userId);

        void SaveCertificateId(Guid structureId, Guid userId, Guid resourceId);
    }
}
