/*
 * Entity row of a structure that can sit under other structures, because ParentId and RootId hold
 * other structures' ids and may be null. It carries display, certificate and audit columns, and
 * reaches its access codes through a navigation collection.
 */
using SYNEMEX.Database.DAO.Components.AccessCode.Models;
using System.Collections.Generic;
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.VLE
{
    /// <summary>
    /// Row of the ef_Structure table; the columns follow the migrations.
    /// </summary>
    public class Structure
    {
        public Guid Id { get; set; }
        public Guid? ParentId { get; set; }
        public Guid? RootId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool Disabled { get; set; }
        public int Level { get; set; }
        public bool HasPackage { get; set; }
        /// <summary>
        /// The audit columns come in pairs, and both the date and the Guid of who acted are
        /// nullable, so a row may carry neither.
        /// </summary>
        public DateTime? CreationDate { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime? UpdateDate { get; set; }
        public Guid? UpdatedBy { get; set; }
        public DateTime? LastAccessDate { get; set; }
        public Guid? LastAccessBy { get; set; }
        public Guid? ThumbnailResourceId { get; set; }
        public string ShortDescription { get; set; }
        public int Duration { get; set; }
        public bool EnableIos { get; set; }
        /// <summary>
        /// Cost is a decimal, so fractional amounts are stored exactly rather than as binary
        /// floating point.
        /// </summary>
        public decimal Cost { get; set; }
        public string LearningLogText { get; set; }
        public bool UpdatesLearningLog { get; set; }
        public string CertificateBackgroundPath { get; set; }
        public bool CertificateShowStudentNumber { get; set; }
        public bool CertificateShowOrgName { get; set; }
        public string AuthoriserName { get; set; }
        public string CertificateAccreditationText { get; set; }
        public string CertifyText { get; set; }
        public string CertificateText { get; set; }
        public bool CertificateCompletion { get; set; }
        public bool CertificateMastery { get; set; }
        public string SurveyLink { get; set; }
        /// <summary>
        /// Unlike the other id columns, this one is not nullable, so every row holds some Guid
        /// here.
        /// </summary>
        public Guid CompendleCourseId { get; set; }
        public bool AccreditationCheck { get; set; }
        public string AccreditationText { get; set; }
        public bool ThisIsToCertifyCheck { get; set; }
        public string ThisIsToCertifyText { get; set; }

        /// <summary>
        /// The collection is virtual so that Entity Framework can override it in a proxy and load
        /// the codes on first access when lazy loading is enabled.
        /// </summary>
        public virtual ICollection<AccessCode> AccessCodes { get; set; }
    }
}
