/*
 * EpadInstance extends EpadTemplate with the dates, cohort, users, parts, status, tallies and
 * nominated assessor settings of one instance of a template.
 */
using System;
using System.Collections.Generic;
using Synemex.UserGetService.Client;
using Synemex.UserGetService.Client.Models;

namespace Synemex.Forms.Epad.Models;

public class EpadInstance : EpadTemplate
{
    /// <summary>
    /// Status is a plain string. These three constants are the values named for it, but nothing in
    /// this class stops it from holding other values.
    /// </summary>
    public const string DRAFT = "draft";
    public const string LIVE = "live";
    public const string ARCHIVED = "archived";

    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public string CohortId { get; set; }

    /// <summary>
    /// The attribute names CohortId as the key property and SimpleGroup as the type for Cohort.
    /// </summary>
    [GroupDetails(nameof(CohortId), typeof(SimpleGroup))]
    public SimpleGroup Cohort { get; set; }

    public List<SimpleUser> Users { get; set; }

    public string TemplateId { get; set; }

    public List<InstancePart> Parts { get; set; }

    public string Status { get; set; }

    public bool DatesOnIntegration { get; set; }
    public bool CreateNominatedAssessorAccounts { get; set; }
    public NominatedAssessorDeliveryType NominatedAssessorDeliveryType { get; set; }
    public int NominatedAssessorDeliveryOffset { get; set; }
    public int NominatedAssessorReminderLimit { get; set; }
    public List<CumulativeTally> CumulativeTallies { get; set; }

    public bool AllowOutsidePlacementHours { get; set; }

    public List<ProgressView> ProgressViews { get; set; }

    public string DefaultSectionPath { get; set; }
}
