/*
 * A text answer with an IsHtml flag that starts false, plus optional translations and their source
 * language.
 */
namespace Synemex.Forms.Domain.Models;

using System.Collections.Generic;

public class TextResponse : BaseResponseModel
{
    public string Response { get; set; }

    public bool IsHtml { get; set; } = false;

    public Dictionary<string, string>? TranslatedResponse { get; set; }

    public string? SourceLanguage { get; set; }
}
