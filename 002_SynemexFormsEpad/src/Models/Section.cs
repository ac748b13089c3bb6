/*
 * Defines section type strings, a section with items, tabs and access rules, and an exported form
 * that swaps in exported items and tabs.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models;

/// <summary>
/// Const strings, so they can be used in switch case labels and attribute arguments.
/// </summary>
public class SectionConstants
{
    public const string OngoingSection = "ongoing";
    
    public const string PlacementSection = "placement";
    
    public const string OarSection = "oar";
}

public class Section : EpadBase
{
    public string Type { get; set; }
    public List<Item> Items { get; set; }
    public List<Tab> Tabs { get; set; }
    public bool Hidden { get; set; }
    public bool Simulated { get; set; }
    public string Colour { get; set; }
    public List<string> Widgets { get; set; }
    public List<CanAccess> CanAccess { get; set; }
}

public class ExportedSection : Section
{
    /// <summary>
    /// These new properties hide the base Items and Tabs with separate storage, so a Section
    /// reference still reads the base lists.
    /// </summary>
    public new List<ExportedItem> Items { get; set; }
    public new List<ExportedTab> Tabs { get; set; }
}
