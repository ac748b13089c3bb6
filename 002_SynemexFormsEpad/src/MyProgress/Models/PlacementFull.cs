/*
 * Groups placements, locations, mentors and activity types into one payload, and adds
 * PLacementData, a flat row joining one placement with one location.
 */
using System;
using System.Collections.Generic;

namespace Synemex.Forms.Epad.MyProgress.Models
{
    public class PlacementFull
    {
        public List<Placements> Placements { get; set; }
        public List<Locations> Locations { get; set; }
        public List<Mentors> Mentors { get; set; }
        public List<ActivityTypes> ActivityTypes { get; set; }
    }
    public class Placements
    {
        public Guid Id { get; set; }
        public string UniqueId { get; set; }
        /// <summary>
        /// Locations and Mentors are string arrays here, not lists of the Locations and Mentors
        /// types declared below.
        /// </summary>
        public string[] Locations { get; set; }
        public string[] Mentors { get; set; }
    }
    public class Locations
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
    public class Mentors
    {
        public Guid UserId { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
    }
    public class ActivityTypes
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Option { get; set; }
        /// <summary>
        /// OptionId is nullable, so an activity type without an option keeps it null.
        /// </summary>
        public Guid? OptionId { get; set; }
        public bool Duration { get; set; }
        public bool Verify { get; set; }
    }
    public class PLacementData
    {
        public Guid PlacementId { get; set; }
        public string PlacementName { get; set; }
        /// <summary>
        /// startDate and endDate are not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
        public string LocationName { get; set; }
        public Guid LocationId { get; set; }
        public string LocationDescription { get; set; }
    }
}
