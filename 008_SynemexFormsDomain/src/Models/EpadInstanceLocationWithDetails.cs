/*
 * Extends a location with a name dictionary for each of its five ids. Each name property's
 * InstanceDetails attribute names the id property it belongs to, so InstanceName goes with
 * InstanceId, PartName with PartId, and so on down to ItemName with ItemId.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Domain.Models
{
    public class EpadInstanceLocationWithDetails : EpadInstanceLocation
    {
        [InstanceDetails(nameof(InstanceId), typeof(Dictionary<string, string>))]
        public Dictionary<string, string> InstanceName { get; set; }

        [InstanceDetails(nameof(PartId), typeof(Dictionary<string, string>))]
        public Dictionary<string, string> PartName { get; set; }

        [InstanceDetails(nameof(SectionId), typeof(Dictionary<string, string>))]
        public Dictionary<string, string> SectionName { get; set; }

        [InstanceDetails(nameof(TabId), typeof(Dictionary<string, string>))]
        public Dictionary<string, string> TabName { get; set; }

        [InstanceDetails(nameof(ItemId), typeof(Dictionary<string, string>))]
        public Dictionary<string, string> ItemName { get; set; }
    }
}
