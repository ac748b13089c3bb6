/*
 * Parts of a Likert grid. Rows and columns have translatable names and a Reference string. Marks,
 * descriptors and justification settings each attach to one cell by pairing a RowId with a
 * ColumnId.
 */
namespace Synemex.Forms.Domain.Models;

using Synemex.Forms.Domain.Attributes;
using System;
using System.Collections.Generic;

public class LikertRow: BaseModel
{
    /// <inheritdoc />
    [Translatable(TextStyle.Plain)]
    public Dictionary<string, string> Name { get; set; }

    /// <summary>
    /// Additional to the GlobalIdentifier
    /// </summary>
    public string Reference { get; set; }
}

public class LikertColumn : BaseModel
{
    /// <inheritdoc />
    [Translatable(TextStyle.Plain)]
    public Dictionary<string, string> Name { get; set; }

    /// <summary>
    /// Additional to the GlobalIdentifier
    /// </summary>
    public string Reference { get; set; }
}

/// <summary>
/// Value is the score for the cell given by RowId and ColumnId, held as a double. Name here is
/// plain text, not translatable.
/// </summary>
public class LikertMark: BaseModel
{
    public string Name { get; set; }
    public Guid RowId { get; set; }
    public Guid ColumnId { get; set; }
    public double Value { get; set; }
}

public class LikertDescriptor: BaseModel
{
    public Guid RowId { get; set; }
    public Guid ColumnId { get; set; }

    /// <summary>
    /// Descriptor text is translatable HTML, unlike the plain-text row and column names.
    /// </summary>
    [Translatable(TextStyle.Html)]
    public Dictionary<string, string> Value { get; set; }
}

/// <summary>
/// Per-cell flag for whether a justification is required, again keyed by RowId and ColumnId.
/// </summary>
public class LikertJustificationSetting : BaseModel
{
    public Guid RowId { get; set; }
    public Guid ColumnId { get; set; }
    public bool RequireJustification { get; set; }
}
