/*
 * Identifies a place by five string ids: instance, part, section, tab and item.
 */
namespace Synemex.Forms.Domain.Models
{
    public class EpadInstanceLocation
    {
        public string InstanceId { get; set; }
        public string PartId { get; set; }
        public string SectionId { get; set; }
        public string TabId { get; set; }
        public string ItemId {  get; set; }
    }
}
