/*
 * Answer to a file upload: the stored file's URL, file name, file type and resource identifier.
 */
namespace Synemex.Forms.Domain.Models
{
    public class FileUploadResponse : BaseResponseModel
    {
        public string ResourceUrlResponse { get; set; }
        public string ResourceFilenameResponse { get; set; }
        public string ResourceFiletypeResponse { get; set; }
        public string ResourceIdentifier { get; set; }
    }
}
