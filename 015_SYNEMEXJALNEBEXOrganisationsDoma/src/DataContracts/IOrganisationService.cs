/*
 * Service contract for organisation membership, administration rights, access checks, tree
 * loading, deletion and moving. Each membership change has both a single-user and a bulk variant.
 * Access checks and loads return tasks, while changes return void.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts
{
    using SYNEMEX.Database.DAO.Models.Organisations;

    public interface IOrganisationService
    {
        void AddUserToOrganisation(Organisation org, Guid userId);
        void AddUsersToOrganisation(Organisation org, IEnumerable<Guid> userId);
        void RemoveUserFromOrganisation(Organisation org, Guid userId);
        void RemoveUsersFromOrganisation(Organisation org, IEnumerable<Guid> userId);
        void AddAdminToOrganisation(Organisation org, Guid userId);
        void AddAdminsToOrganisation(Organisation org, IEnumerable<Guid> userIds);
        void RemoveAdminFromOrganisation(Organisation org, Guid userId);
        void RemoveAdminsFromOrganisation(Organisation org, IEnumerable<Guid> userIds);
        Task<bool> UserCanAccessOrganisation(Organisation org, Guid userId);
        Task<Organisation> GetPopulatedOrganisationTree(Guid id);
        Task<Organisation> GetOrganisationById(Guid id);
        Task<bool> UserCanAccessOrganisation(Guid orgId, Guid userId);
        Task<bool> UserCanAdministrateOrganisation(Guid orgId, Guid userId);
        void DeleteOrganisation(Organisation org, bool includeChildren);
        void MoveOrganisation(Organisation org, Organisation newParent, int newOrder);
        void AddNewOrganisationToParent(Organisation org, Organisation newParent);
    }
}
