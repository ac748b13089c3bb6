/*
 * Base for input items, adding a prompt marked as translatable HTML.
 */
using Synemex.Forms.Domain.Attributes;
using System.Collections.Generic;

namespace Synemex.Forms.Domain.Models
{
    public class FormInteractionItem : BaseFormItem
    {
        [Translatable(TextStyle.Html)]
        public Dictionary<string, string> Prompt { get; set; }
    }
}
