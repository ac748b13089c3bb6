/*
 * Builds the per-instance tree of parts, sections, tabs and items, and turns it into the lighter
 * Simple* shapes. Parts, sections and tabs each have a full conversion and a dashboard conversion.
 * The dashboard version keeps only visible items that track progress, are action plans or are
 * proficiencies. Each level calls the matching conversion on its children, so converting a part
 * walks the whole tree, and a null or empty child list becomes a new empty list. Sections also
 * carry a date window: SetFallbackDates fills missing ends, and HasFormsForCurrentDate reads the
 * window to decide whether the section's forms are open now.
 */
using AutoMapper;
using Synemex.Forms.Epad.Models;
using SYNEMEX.Cache;
using Synemex.UserGetService.Client.Models;
using Synemex.UserGetService.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;

namespace Synemex.Forms.Epad.Models
{
    public class InstancePart : Part
    {
        public int GracePeriod { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public List<InstanceSection> Sections { get; set; }

        public List<CumulativeTally> CumulativeTallies { get; set; }

        /// <summary>
        /// Copies the part's own fields and converts each section with ToSimpleSection.
        /// CumulativeTallies is assigned as is rather than rebuilt.
        /// </summary>
        public SimplePart ToSimplePart()
        {
            return new SimplePart()
            {
                Course = this.Course,
                Hidden = this.Hidden,
                Id = this.Id,
                Name = this.Name,
                Sections = this.Sections != null && this.Sections.Any() ? this.Sections.Select(s => s.ToSimpleSection()).ToList() : new List<SimpleSection>(),
                TargetHours = this.TargetHours,
                Type = this.Type,
                StartDate = this.StartDate,
                EndDate = this.EndDate,
                CumulativeTallies = this.CumulativeTallies,
                GracePeriod = this.GracePeriod
            };
        }

        /// <summary>
        /// Course and GracePeriod are not set here. Each section goes through
        /// ToSimpleDashboardSection, so hidden or non-tracking items drop out at every level below.
        /// </summary>
        public SimplePart ToSimpleDashboardPart()
        {
            return new SimplePart()
            {
                Hidden = this.Hidden,
                Id = this.Id,
                Name = this.Name,
                Sections = this.Sections != null && this.Sections.Any() ? this.Sections.Select(s => s.ToSimpleDashboardSection()).ToList() : new List<SimpleSection>(),
                TargetHours = this.TargetHours,
                Type = this.Type,
                StartDate = this.StartDate,
                EndDate = this.EndDate,
                CumulativeTallies = this.CumulativeTallies
            };
        }
    }

    public class InstanceSection : Section
    {

        public string IntegrationId { get; set; }

        public int GracePeriod { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public double TargetHours { get; set; }

        public List<InstanceTab> Tabs { get; set; }

        public List<InstanceItem> Items { get; set; }

        public List<Placement> Placements { get; set; }

        public List<InstanceSection> Ongoing { get; set; }

        public bool AllocationSpecificDates { get; set; }

        public List<CumulativeTally> CumulativeTallies { get; set; }

        public List<NominatedAssessor> NominatedAssessors { get; set; }

        public string PartId { get; set; }

        /// <summary>
        /// Ongoing, NominatedAssessors, IntegrationId and AllocationSpecificDates are not carried
        /// over. Tabs and items are converted in full, hidden ones included.
        /// </summary>
        public SimpleSection ToSimpleSection()
        {
            return new SimpleSection()
            {
                Hidden = this.Hidden,
                Id = this.Id,
                Name = this.Name,
                Tabs = this.Tabs != null && this.Tabs.Any() ? this.Tabs.Select(t => t.ToSimpleTab()).ToList() : new List<SimpleTab>(),
                Items = this.Items != null && this.Items.Any() ? this.Items.Select(i => i.ToSimpleItem()).ToList() : new List<SimpleItem>(),
                Type = this.Type,
                StartDate = this.StartDate,
                EndDate = this.EndDate,
                TargetHours = this.TargetHours,
                CumulativeTallies = this.CumulativeTallies,
                Placements = this.Placements,
                PartId = this.PartId,
                GracePeriod = this.GracePeriod
            };
        }

        /// <summary>
        /// A tab survives only if it is visible and holds at least one visible item with
        /// HasProgress, IsActionPlan or IsProficiency. ToSimpleDashboardTab then applies the same
        /// item filter, so no kept tab ends up empty; a visible tab whose only visible item has all
        /// three flags false is dropped. Unlike ToSimpleSection, this copies
        /// AllocationSpecificDates but not Placements, PartId or GracePeriod.
        /// </summary>
        public SimpleSection ToSimpleDashboardSection()
        {
            // Tabs with null Items are left out; null Items on the section itself gives an
            // empty list.
            return new SimpleSection()
            {
                Hidden = this.Hidden,
                Id = this.Id,
                Name = this.Name,
                Tabs = this.Tabs != null && this.Tabs.Any() ? this.Tabs.Where(t => t.Hidden == false && t.Items != null && t.Items.Any(i => i.Hidden == false && (i.HasProgress || i.IsActionPlan || i.IsProficiency))).Select(t => t.ToSimpleDashboardTab()).ToList() : new List<SimpleTab>(),
                Items = this.Items != null && this.Items.Any() ? this.Items.Where(i => i.Hidden == false && (i.HasProgress || i.IsActionPlan || i.IsProficiency)).Select(i => i.ToSimpleItem()).ToList() : new List<SimpleItem>(),
                Type = this.Type,
                StartDate = this.StartDate,
                EndDate = this.EndDate,
                TargetHours = this.TargetHours,
                AllocationSpecificDates = this.AllocationSpecificDates,
                CumulativeTallies = this.CumulativeTallies
            };
        }

        /// <summary>
        /// Returns true only when three things hold. Both dates are set. At least one item, at
        /// section level or in any tab, has Type exactly "form" and a non-blank FormTemplateId. The
        /// current UTC time falls inside the window extended by GracePeriod days past EndDate.
        /// Calling SetFallbackDates first guarantees the null check passes.
        /// </summary>
        public bool HasFormsForCurrentDate()
        {
            // Tabs with null Items and null section Items are treated as holding no forms.
            if (this.StartDate != null && this.EndDate != null && ((this.Items != null && this.Items.Any(i => string.IsNullOrWhiteSpace(i.FormTemplateId) == false && i.Type == "form")) || (this.Tabs != null && this.Tabs.Any(t => t.Items != null && t.Items.Any(i => string.IsNullOrWhiteSpace(i.FormTemplateId) == false && i.Type == "form")))))
            {
                // The grace period extends only the end. With GracePeriod 7, an EndDate five days
                // ago passes and one eight days ago fails, and a StartDate one hour ahead always
                // fails. A negative value moves the cutoff forward, so -3 needs EndDate at least
                // three days ahead. A value large enough to push the subtraction past
                // DateTime.MinValue makes AddDays throw.
                if (this.StartDate <= DateTime.UtcNow && this.EndDate.Value >= DateTime.UtcNow.AddDays(-this.GracePeriod))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fills each missing end from the first non-null of the section, part and instance dates,
        /// in that order. It changes this section and returns it for chaining. A section with no
        /// start anywhere gets DateTime.MinValue, so it counts as already started.
        /// </summary>
        public InstanceSection SetFallbackDates(DateTime? partStartDate, DateTime? partEndDate, DateTime? epadStartDate, DateTime? epadEndDate)
        {
            this.StartDate = this.StartDate ?? partStartDate ?? epadStartDate ?? DateTime.MinValue;
            // Falls back to DateTime.MaxValue, leaving the end unbounded.
            this.EndDate = this.EndDate ?? partEndDate ?? epadEndDate ?? DateTime.MaxValue;

            return this;
        }
    }

    public class InstanceTab : Tab
    {
        public List<InstanceItem> Items { get; set; }

        public SimpleTab ToSimpleTab()
        {
            return new SimpleTab()
            {
                Hidden = this.Hidden,
                Id = this.Id,
                Name = this.Name,
                Items = this.Items != null && this.Items.Any() ? this.Items.Select(i => i.ToSimpleItem()).ToList() : new List<SimpleItem>()
            };
        }

        /// <summary>
        /// Uses the same visible-and-tracking item filter as ToSimpleDashboardSection. When called
        /// from there, the tab is already known to keep at least one item.
        /// </summary>
        public SimpleTab ToSimpleDashboardTab()
        {
            return new SimpleTab()
            {
                Hidden = this.Hidden,
                Id = this.Id,
                Name = this.Name,
                Items = this.Items != null && this.Items.Any() ? this.Items.Where(i => i.Hidden == false && (i.HasProgress || i.IsActionPlan || i.IsProficiency)).Select(i => i.ToSimpleItem()).ToList() : new List<SimpleItem>()
            };
        }
    }

    public class InstanceItem : Item
    {
        public bool OverrideAvailability { get; set; }

        public string PartId { get; set; }

        public string TabId { get; set; }

        public string SectionId { get; set; }

        public string InstanceId { get; set; }

        public dynamic FormDefinition { get; set; }

        /// <summary>
        /// Copies only the display and progress fields. Workflow, role, grading and
        /// completion-limit settings such as MaxCompletions are left out and come through
        /// ToInstanceItemWithForm instead.
        /// </summary>
        public SimpleItem ToSimpleItem()
        {
            return new SimpleItem()
            {
                Id = this.Id,
                Name = this.Name,
                Type = this.Type,
                Style = this.Style,
                FormTemplateId = this.FormTemplateId,
                HasProgress = this.HasProgress,
                Hidden = this.Hidden,
                IsActionPlan = this.IsActionPlan,
                IsProficiency = this.IsProficiency,
                ProficiencyTotal = this.ProficiencyTotal,
                DeadlineType = this.DeadlineType,
                DeadlineOffset = this.DeadlineOffset,
                TargetCompletions = this.TargetCompletions,
                CompletionThreshold = this.CompletionThreshold,
            };
        }

        /// <summary>
        /// Copies the item's settings into the subclass. Its MyprogressDeploymentId is not set here
        /// and stays 0 unless assigned later. PartId, TabId, InstanceId and FormDefinition are not
        /// copied, but SectionId and OverrideAvailability are. Lists such as Roles, Relationships
        /// and Dependencies are assigned as is rather than rebuilt.
        /// </summary>
        public InstanceItemWithForm ToInstanceItemWithForm()
        {
            return new InstanceItemWithForm()
            {
                Id = this.Id,
                Name = this.Name,
                Type = this.Type,
                Style = this.Style,
                FormTemplateId = this.FormTemplateId,
                HasProgress = this.HasProgress,
                Hidden = this.Hidden,
                IsActionPlan = this.IsActionPlan,
                IsProficiency = this.IsProficiency,
                ProficiencyTotal = this.ProficiencyTotal,
                DeadlineType = this.DeadlineType,
                DeadlineOffset = this.DeadlineOffset,
                OverrideAvailability = this.OverrideAvailability,
                SectionId = this.SectionId,
                HideResponse = this.HideResponse,
                TargetCompletions = this.TargetCompletions,
                MaxCompletions = this.MaxCompletions,
                Roles = this.Roles,
                Relationships = this.Relationships,
                Workflow = this.Workflow,
                PersistLatestResponse = this.PersistLatestResponse,
                PersistLatestQuestionResponse = this.PersistLatestQuestionResponse,
                MakeScoresAvailableExternally = this.MakeScoresAvailableExternally,
                ExternalCourseId = this.ExternalCourseId,
                EvidenceGradingSchemeId = this.EvidenceGradingSchemeId,
                EvidenceGradingSchemeValue = this.EvidenceGradingSchemeValue,
                EvidenceGradingSchemeNumericValue = this.EvidenceGradingSchemeNumericValue,
                HoldBackResponses = this.HoldBackResponses,
                CreateAssessorUnverified = this.CreateAssessorUnverified,
                AssessorStatusId = this.AssessorStatusId,
                HideCompleteButton = this.HideCompleteButton,
                HideSubmitButton = this.HideSubmitButton,
                CompletionCount = this.CompletionCount,
                PeerGroupTypeId = this.PeerGroupTypeId,
                AllocationRoleId = this.AllocationRoleId,
                AllocationRelationshipId = this.AllocationRelationshipId,
                AnonymiseResponses = this.AnonymiseResponses,
                Dependencies = this.Dependencies,
            };
        }
    }

    public class InstanceItemWithForm : InstanceItem
    {
        public int MyprogressDeploymentId { get; set; }
    }

    public class CanAccess
    {
        public string GroupTypeId { get; set; }
        public string Role { get; set; }
    }

    /// <summary>
    /// Pairs a list of form template ids with a Threshold. Threshold is a double, so it can hold
    /// fractional values.
    /// </summary>
    public class CumulativeTally
    {
        public Dictionary<string, string> Name { get; set; }

        public List<string> FormTemplateIds { get; set; }

        public double Threshold { get; set; }
    }

    public class ProgressView
    {
        public string FrameworkId { get; set; }

        public string DeploymentId { get; set; }
    }
}
