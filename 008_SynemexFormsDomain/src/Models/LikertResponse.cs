/*
 * A Likert answer lists entries that each pick a cell by row and column id, with a justification
 * and, optionally, translated text plus its source language.
 */
namespace Synemex.Forms.Domain.Models;

using System;
using System.Collections.Generic;

public class LikertResponse: BaseResponseModel
{
    public List<LikertItemResponse> Response { get; set; }
}

public class LikertItemResponse
{
    public Guid RowId { get; set; }
    public Guid ColumnId { get; set; }
    public string Justification { get; set; }
    public Dictionary<string, string>? TranslatedResponse { get; set; }
    public string? SourceLanguage { get; set; }
}
