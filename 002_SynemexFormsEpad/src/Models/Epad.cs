/*
 * Epad extends EpadBase with what one student's dashboard carries: the instance it belongs to, the
 * student, organisation, roles, tutor groups with their users, the current placement, part and
 * sections, hour totals and targets, feature switches, completions and progress views.
 * SimpleGroupWithUsers adds a user list to SimpleGroup for TutorGroups.
 */
using System;
using System.Collections.Generic;
using Administration.Data;
using Synemex.Forms.Domain.Models;
using Synemex.UserGetService.Client;
using Synemex.UserGetService.Client.Models;

namespace Synemex.Forms.Epad.Models;

public class Epad : EpadBase
{
    public string WhoForId { get; set; }

    public string CohortId { get; set; }

    public string Logo { get; set; }

    public string Colour { get; set; }

    public EpadInstance Instance { get; set; }

    public SimpleUser Student { get; set; }

    public SimpleOrganisation Organisation { get; set; }

    public List<SimpleRole> Roles { get; set; }

    public List<SimpleGroupWithUsers> TutorGroups { get; set; }

    public SimplePlacement CurrentPlacement { get; set; }

    public SimplePart CurrentPart { get; set; }

    public SimplePart CurrentOarPart { get; set; }

    public SimpleSection CurrentSection { get; set; }

    public SimpleSection CurrentSimulatedSection { get; set; }

    public Dictionary<string, string> PartsName { get; set; }

    public Dictionary<string, string> PartsDescription { get; set; }

    public Dictionary<string, string> MessageDisclaimer { get; set; }

    public IEnumerable<InstanceItem> NextAssessments { get; set; }

    public IEnumerable<InstanceItem> DontForget { get; set; }

    /// <summary>
    /// The four hour totals start at 0 explicitly. PartTargetHours and TargetHours have no
    /// initialiser, but as doubles they also start at 0, so an unset target reads the same as a
    /// target of zero.
    /// </summary>
    public double RecordedHours { get; set; } = 0;
    public double UnverifiedHours { get; set; } = 0;

    public double PartRecordedHours { get; set; } = 0;
    public double PartUnverifiedHours { get; set; } = 0;

    public double PartTargetHours { get; set; }
    public double TargetHours { get; set; }

    public int LoginTimeOut { get; set; }
    /// <summary>
    /// The Exclude flags and AllowOutsidePlacementHours default to false, so a feature is included
    /// unless its flag is set.
    /// </summary>
    public bool ExcludeTimesheets { get; set; }
    public bool ExcludeMessages { get; set; }
    public bool ExcludeResponseComments { get; set; }
    public List<FormResponseWithMetadata> Completions { get; set; }
    public Proficiencies Proficiencies { get; set; }
    public List<string> Widgets { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public bool AccessRestrictionsEnabled { get; set; }
    public List<CumulativeTally> CumulativeTallies { get; set; }
    public int NominatedAssessorReminderLimit { get; set; }
    public bool AllowOutsidePlacementHours { get; set; }

    public List<ProgressView> ProgressViews { get; set; }

    public string DefaultSectionPath { get; set; }   
    public string Relationship { get; set; }

    public DashboardType DashboardType { get; set; }

    /// <summary>
    /// ItemNames nests two string-keyed dictionaries, and it stays null until assigned.
    /// </summary>
    public Dictionary<string, Dictionary<string, string>> ItemNames { get; set; }

}

public class SimpleGroupWithUsers : SimpleGroup
{
    public List<SimpleUser> Users { get; set; }
}
