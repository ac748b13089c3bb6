/*
 * A choice item with options, nullable minimum and maximum option counts, an other option, and
 * display, shuffle and sort flags.
 */
namespace Synemex.Forms.Domain.Models;

using System.Collections.Generic;

/// <summary>
/// The class derives from FormInteractionItem rather than MarkInteractionItem, so it has no
/// item-level NumMarks; marks sit on each InteractionOptionItem instead.
/// </summary>
public class MultipleChoiceInteractionItem: FormInteractionItem
{
    public IEnumerable<InteractionOptionItem> Options { get; set; }
    public int? MinOptions { get; set; }
    public int? MaxOptions { get; set; }
    public bool AddOtherOption { get; set; }
    public string DefaultValue { get; set; }
    public string DefaultSubValue { get; set; }
    public bool DisplayAsDropdown { get; set; }
    public bool ShuffleAnswers { get; set; }
    public bool SortAlphabetically { get; set; }
    public ChoiceResponse Response { get; set; }
}
