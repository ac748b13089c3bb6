/*
 * Holds a nominated person's name, designation and email address.
 */
using System.Text.Json.Serialization;

namespace Synemex.Forms.Epad.MyProgress.Models;

public class MyProgressContact
{
    public string NominatedName { get; set; }
    public string NominatedDesignation { get; set; }
    public string NominatedEmail { get; set; }
}
