/*
 * File upload input item whose answer is a FileUploadResponse.
 */
namespace Synemex.Forms.Domain.Models
{
    public class FileUploadInteractionItem : MarkInteractionItem
    {
        public FileUploadResponse Response { get; set; }
    }
}
