/*
 * Holds one user of the membership tables and the navigations to everything tied to that user.
 * These include membership, profile properties, roles and personalization, and the user's rows in
 * organisations, access codes, activities, assessment schedules, connections, dashboards, e-mail
 * history, login providers, privilege groups and attributes. All navigations are virtual so Entity
 * Framework can lazy-load them.
 */
using SYNEMEX.Database.DAO.Components.MentorResponses;
using SYNEMEX.Database.DAO.Models.Organisations;
using SYNEMEX.Database.DAO.Models.Organisations;
using SYNEMEX.Database.DAO.Components.UserAttributes.Models;
using SYNEMEX.Database.DAO.Components.Organisations.Models;
using SYNEMEX.Database.DAO.Models.MyUsers;
using SYNEMEX.Database.DAO.Components.LoginProvider.Models;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using SYNEMEX.Database.DAO.Components.Email.Models;
using SYNEMEX.Database.DAO.Components.Dashboards.Models;
using SYNEMEX.Database.DAO.Components.Connections.Models;
using SYNEMEX.Database.DAO.Components.AssessmentSchedule.Models;
using SYNEMEX.Database.DAO.Components.Activities.Models;
using SYNEMEX.Database.DAO.Components.AccountSettings.Models;
using SYNEMEX.Database.DAO.Components.AccessCode.Models;
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Models.Users
{
    /// <summary>
    /// A user of the ASP.NET membership tables.
    /// </summary>
    public class aspnet_Users
    {
        /// <summary>
        /// Only these three collections are created here. The others stay null until they are
        /// loaded or set, so code that adds to one of them on a new instance must create the list
        /// first.
        /// </summary>
        public aspnet_Users()
        {
            this.aspnet_PersonalizationPerUser = new List<aspnet_PersonalizationPerUser>();
            this.ProfileProperties = new List<aspnet_Profile>();
            this.aspnet_Roles = new List<aspnet_Roles>();
        }

        public Guid ApplicationId { get; set; }
        public Guid UserId { get; set; }
        public string UserName { get; set; }
        public string LoweredUserName { get; set; }
        public string MobileAlias { get; set; }
        public bool IsAnonymous { get; set; }
        public DateTime LastActivityDate { get; set; }
        public virtual aspnet_Applications aspnet_Applications { get; set; }
        /// <summary>
        /// A single reference, because a user has at most one membership row under the one-to-one
        /// link in aspnet_MembershipMap.
        /// </summary>
        public virtual aspnet_Membership aspnet_Membership { get; set; }
        /// <summary>
        /// Deleting the user deletes these rows too, since aspnet_ProfileMap sets cascade delete on
        /// this link.
        /// </summary>
        public virtual ICollection<aspnet_Profile> ProfileProperties { get; set; }
        public virtual ICollection<aspnet_PersonalizationPerUser> aspnet_PersonalizationPerUser { get; set; }
        public virtual ICollection<aspnet_Roles> aspnet_Roles { get; set; }
        /// <summary>
        /// Two collections of the same type; which rows land in each depends on the relationship
        /// configured for each one.
        /// </summary>
        public virtual ICollection<Components.MentorResponses.MentorResponses> MentorResponsesMentor { get; set; }
        public virtual ICollection<Components.MentorResponses.MentorResponses> MentorResponsesStudent { get; set; }
        /// <summary>
        /// Holds OrganisationUser rows, not Organisation entities.
        /// </summary>
        public virtual ICollection<OrganisationUser> Organisations { get; set; }

        public virtual ICollection<UserAccessCode> AccessCodes { get; set; }
        public virtual ICollection<UserAccountDeletionAudit> UserAccountDeletionAudit { get; set; }
        public virtual ICollection<ActivityUser> ActivityUser { get; set; }
        public virtual ICollection<AssessmentScheduleUserDeadline> AssessmentScheduleDeadlines { get; set; }
        public virtual ICollection<AssessmentScheduleUser> AssessmentSchedules { get; set; }
        public virtual ICollection<ConnectionUser> Connections { get; set; }
        public virtual ICollection<DashboardUser> Dashboards { get; set; }
        public virtual ICollection<TriggeredEmailHistory> TriggeredEmailHistories { get; set; }
        public virtual ICollection<ActionPlanUser> ActionPlan { get; set; }
        public virtual ICollection<LoginProviderUser> LoginProviders { get; set; }
        public virtual ICollection<LtiUserConnection> LtiUserConnections { get; set; }
        public virtual ICollection<PrivilegeGroupUser> Privilages { get; set; }
        public virtual ICollection<UserAttributes> Attributes { get; set; }
        /// <summary>
        /// Unlike Organisations above, this collection holds Organisation entities directly.
        /// </summary>
        public virtual ICollection<Organisation> OrganisationsIAmTheBillingUser { get; set; }
    }
}
