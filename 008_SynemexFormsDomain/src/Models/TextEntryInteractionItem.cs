/*
 * A text entry item with marks, a display type, translatable default text and a response. It has
 * no plain-string DefaultValue, unlike FullItemModel.
 */
namespace Synemex.Forms.Domain.Models;

using Synemex.Forms.Domain.Attributes;
using System.Collections.Generic;

public class TextEntryInteractionItem : MarkInteractionItem
{
    public TextDisplayType DisplayType { get; set; }
    [Translatable(TextStyle.Plain)]
    public Dictionary<string, string> DefaultValueText { get; set; }
    public bool ShowAdvanced { get; set; }
    public TextResponse Response { get; set; }
}
