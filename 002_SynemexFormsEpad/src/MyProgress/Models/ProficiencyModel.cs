/*
 * Holds one response text with its creation time and the template, item, row and user Guids.
 */
using System;

namespace Synemex.Forms.Epad.MyProgress.Models
{
    public class ProficiencyModel
    {
        public string ResponseText { get; set; }
        public DateTime CreatedDate { get; set; }
        public Guid FormTemplateId { get; set; }
        public Guid ItemId { get; set; }
        public Guid RowId { get; set; }
        public Guid UserId { get; set; }
    }
}
