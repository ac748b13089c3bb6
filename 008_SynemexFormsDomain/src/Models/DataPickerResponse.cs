/*
 * Answer to a data picker item: the id and name of the selected item.
 */
namespace Synemex.Forms.Domain.Models
{
    public class DataPickerResponse : BaseResponseModel
    {
        public string SelectedItemId { get; set; }
        public string SelectedItemName { get; set; }
    }
}
