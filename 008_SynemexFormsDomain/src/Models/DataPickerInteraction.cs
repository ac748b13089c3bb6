/*
 * Input item set up by a DataType and by group and scheme type strings, with its answer held as a
 * DataPickerResponse.
 */
namespace Synemex.Forms.Domain.Models
{
    public class DataPickerInteraction : FormInteractionItem
    {
        public DataType DataType { get; set; }
        public string GroupType { get; set; }
        public string SchemeType { get; set; }

        public DataPickerResponse Response { get; set; }
    }
}
