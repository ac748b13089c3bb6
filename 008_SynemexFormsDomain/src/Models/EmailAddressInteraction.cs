/*
 * Email input item with translatable default text, a flag for sending the response by email, and a
 * TextResponse answer.
 */
using Synemex.Forms.Domain.Attributes;
using System.Collections.Generic;

namespace Synemex.Forms.Domain.Models
{
    public class EmailAddressInteraction : MarkInteractionItem
    {
        [Translatable(TextStyle.Plain)]
        public Dictionary<string, string> DefaultValueText { get; set; }
        public bool SendResponseByEmail { get; set; }

        public TextResponse Response { get; set; }
    }
}
