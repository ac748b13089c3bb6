/*
 * A signature answer can hold text, an image string, an uploaded image file, a simple date and a
 * full nullable timestamp.
 */
namespace Synemex.Forms.Domain.Models;

using System;

public class SignatureResponse: BaseResponseModel
{
    public string TextResponse { get; set; }
    public string ImageResponse { get; set; }
    public FileUploadResponse ImageFileResponse { get; set; }
    public SimpleDate DatestampResponse { get; set; }
    public DateTime? FullDatestampResponse { get; set; }
}
