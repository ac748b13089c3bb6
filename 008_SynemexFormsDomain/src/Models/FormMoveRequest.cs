/*
 * Names a target location by instance, part, section, tab and item ids, with an optional
 * allocation id.
 */
using System;

namespace Synemex.Forms.Domain.Models
{
    public class FormMoveRequest
    {
        public string InstanceId { get; set; }
        public string PartId { get; set; }
        public string SectionId { get; set; }
        public string TabId { get; set; }
        public string ItemId { get; set; }
        public Guid? AllocationId { get; set; }
    }
}
