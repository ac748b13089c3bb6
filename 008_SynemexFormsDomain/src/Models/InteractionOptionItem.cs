/*
 * One answer option carrying marks, translatable feedback and a correctness flag. SubOptions holds
 * further options of the same type, so options can nest to any depth.
 */
namespace Synemex.Forms.Domain.Models;

using Synemex.Forms.Domain.Attributes;
using System.Collections.Generic;

public class InteractionOptionItem : MarkInteractionItem
{
    [Translatable(TextStyle.Plain)]
    public Dictionary<string, string> Feedback { get; set; }

    public bool Correct { get; set; }

    public List<InteractionOptionItem> SubOptions { get; set; }
}
