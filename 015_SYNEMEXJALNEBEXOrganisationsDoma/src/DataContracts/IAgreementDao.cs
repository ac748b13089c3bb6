/*
 * Persistence contract behind Agreement. It covers agreement lookups by organisation or by user,
 * optionally narrowed to one application, along with acceptance records, saving, assignment to an
 * organisation and bulk deletion.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts
{
    public interface IAgreementDao
    {
        List<Agreement> GetAgreementsForOrganisation(Organisation organisation, bool navigateHeirachy);
        List<Agreement> GetUnacceptedAgreementsForUser(Guid userId, Guid? applicationId = null);
        List<Agreement> GetAgreementsForUser(Guid userId, Guid? applicationId = null);
        bool AnyUnacceptedAgreementsForUser(Guid userId, Guid? applicationId = null);
        void UserAgrees(Guid userId, Guid agreementId);
        void AssignToOrg(Agreement agreement, Organisation org);
        void Save(Agreement agreement);
        void DeleteAll();
    }
}
