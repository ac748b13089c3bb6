/*
 * Flattens one group's details into a single record with a user's name, email, student number and
 * role, plus organisation, placement, contact and nominated person fields.
 */
using System;
using System.Text.Json.Serialization;

namespace Synemex.Forms.Epad.MyProgress.Models;

public class GroupDetails
{
    [JsonConverter(typeof(LowercaseStringConverter))]
    public string OrgId { get; set; }
    public string UserName { get; set; }
    public string Email { get; set; }
    public string StudentNumber { get; set; }
    public string Role { get; set; }
    public string OrgName { get; set; }
    public string Field { get; set; }
    public string OrgDesc { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    /// <summary>
    /// Type is an int while GroupType is a string, and each is carried as given.
    /// </summary>
    public int Type { get; set; }
    public string GroupType { get; set; }
    public string LogoPath { get; set; }
    public string PlacementProvider { get; set; }
    public string PlacementArea { get; set; }
    public string Experience { get; set; }
    public string Telephone { get; set; }
    public string PlaceContact { get; set; }
    /// <summary>
    /// Hours and the telephone fields are strings here, unlike the numeric hour fields of the other
    /// models.
    /// </summary>
    public string Hours { get; set; }
    public string Reference { get; set; }
    public string ResusTelephone { get; set; }
    public string FireTelephone { get; set; }
    public string InfoPack { get; set; }

    public string NominatedName { get; set; }
    public string NominatedEmail { get; set; }
    public string NominatedDesignation { get; set; }
    public string PlacementAreaId { get; set; }
    public string SystemAreaId { get; set; }
    public bool Simulated { get; set; }
    public bool Primary { get; set; }
    /// <summary>
    /// IsDeleted and DeletedOn are set separately, and the nullable DeletedOn stays null unless
    /// assigned.
    /// </summary>
    public bool IsDeleted { get; set; }
    public DateTime? DeletedOn { get; set; }
    public string MyShowcaseUserId { get; set; }
}
