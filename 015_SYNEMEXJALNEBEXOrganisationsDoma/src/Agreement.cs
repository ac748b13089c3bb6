/*
 * Holds one agreement's fields and forwards saving, acceptance records and per-user lookups to an
 * IAgreementDao obtained through IoC.Resolve. Instance methods act on this agreement's Id. The
 * static methods take a user id and an optional application id, which they pass to the DAO
 * unchanged, null included.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using SYNEMEX.Library.Domain;
using SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts;

namespace SYNEMEX.JALNEBEX.Organisations.Domain
{
    public class Agreement
    {
        /// <summary>
        /// Both timestamps start at SqlDateTime.MinValue, the smallest value SQL Server's datetime
        /// type can hold, because DateTime.MinValue falls outside that type's range.
        /// </summary>
        public Agreement()
        {
            CreatedDate = (DateTime)SqlDateTime.MinValue;
            LastUpdatedDate = (DateTime)SqlDateTime.MinValue;
        }

        /// <summary>
        /// Calls IoC.Resolve on every access instead of keeping the resolved instance.
        /// </summary>
        private static IAgreementDao AgreementDao
        {
            get{return IoC.Resolve<IAgreementDao>();}
        }

        public Guid Id { get; set; }
        public Guid? ApplicationId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Owner { get; set; }
        public string Text { get; set; }
        public string Url { get; set; }
        public bool IsUrl { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime LastUpdatedDate { get; set; }
        public DateTime? DeletedDate { get; set; }
        public string ConfirmText { get; set; }
        public string DeclineText { get; set; }
        public Guid OrganisationId { get; set; }

        /// <summary>
        /// Records acceptance against this object's Id, so Id must already hold the stored
        /// agreement's key. UserAgreesToAgreement makes the same DAO call from a bare agreement id.
        /// </summary>
        public void UserAgrees(Guid userId)
        {
            AgreementDao.UserAgrees(userId, Id); 
        }

        public void Save()
        {
           AgreementDao.Save(this);
        }

        public static List<Agreement> GetUnacceptedTermsAndConditionsForUser(Guid userId, Guid? applicationId = null)
        {
            return AgreementDao.GetUnacceptedAgreementsForUser(userId, applicationId);
        }

        public static List<Agreement> GetTermsAndConditionsForUser(Guid userId, Guid? applicationId = null)
        {
            return AgreementDao.GetAgreementsForUser(userId, applicationId);
        }

        public static bool AnyUnacceptedTermsAndConditionsForUser(Guid userId, Guid? applicationId = null)
        {
            return AgreementDao.AnyUnacceptedAgreementsForUser(userId, applicationId);
        }

        public static void DeleteAll()
        {
            AgreementDao.DeleteAll();
        }

        public static void UserAgreesToAgreement(Guid userId, Guid agreementId)
        {
            AgreementDao.UserAgrees(userId, agreementId); 
        }

    }
}
