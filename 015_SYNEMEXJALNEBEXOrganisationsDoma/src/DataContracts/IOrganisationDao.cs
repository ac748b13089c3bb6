/*
 * Persistence contract behind Organisation. It covers creation, single and bulk lookups, hierarchy
 * links, user and admin membership, and deletion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYNEMEX.JALNEBEX.Users.Domain;

namespace SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts
{
    public interface IOrganisationDao
    {
        UserGroup GetUserGroupForOrganisation(Organisation org);
        /// <summary>
        /// Returns only the new organisation's id, so Organisation.Create reads the full record
        /// back through GetById.
        /// </summary>
        Guid Create(string name, string description);
        Guid Create(string name, string description, string logoPath);
        List<Organisation> Children(List<Organisation> children);
        Organisation GetById(Guid id);
        List<Organisation> GetByIds(List<Guid> ids);
        List<Organisation> GetByParentId(Guid id);
        List<Organisation> GetByTreeId(Guid id);
        List<Organisation> GetAll();
        void Update(Organisation organisation);
        /// <summary>
        /// Organisation.Delete deletes the container items only when this returns true.
        /// </summary>
        bool Delete(Guid id, bool children);
        void DeleteAll();
        List<Organisation> Search(string term);
        List<Organisation> Children(Organisation org);
        Organisation Parent(Organisation org);
        void DeleteContainerItems(Organisation org, bool deleteChildren);
        List<Organisation> GetOrganisationsForUser(Guid userId);
        /// <summary>
        /// Organisation.Create calls this right after creating the record, passing the parent it
        /// was given.
        /// </summary>
        void CreateParentLink(Organisation child, Organisation parent);
        Organisation GetByPrimaryUserGroup(UserGroup userGroup);
        /// <summary>
        /// Backs Organisation.RecursivelyIndentChildrenByHierarchy, which passes its indent string
        /// and starting depth straight through.
        /// </summary>
        List<Organisation> IndentedOrganisationList(Organisation org, string indentString, int indent = 0);
        void AddUserToOrganisation(Organisation org, User user);
        void RemoveUserFromOrganisation(Organisation org, User user);

        void AddAdminToOrganisation(Organisation org, User user);

        void RemoveAdminFromOrganisation(Organisation org, User user);

        List<User> GetUsersForOrganisation(Organisation org, bool includeChildren);

        List<User> GetAdminsForOrganisation(Organisation org);

        List<User> GetAccountsForOrganisation(Organisation org, bool active);

        DataTable GetOrganisationListWithUserNumbers(Guid treeId);

        bool IsTopLevelParent(Organisation org);
    }
}
