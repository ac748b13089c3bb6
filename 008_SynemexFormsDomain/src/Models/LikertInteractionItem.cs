/*
 * A Likert grid item. Rows and columns define the grid, while marks, descriptors and justification
 * settings each refer to a cell by RowId and ColumnId, and Response holds the answers.
 */
namespace Synemex.Forms.Domain.Models;

using System.Collections.Generic;

public class LikertInteractionItem: MarkInteractionItem
{
    public bool ShowAdvanced { get; set; }
    public List<LikertRow> Rows { get; set; }
    public List<LikertColumn> Columns { get; set; }
    public List<LikertMark> Marks { get; set; }
    public List<LikertDescriptor> Descriptors { get; set; }
    public List<LikertJustificationSetting> JustificationSettings { get; set; }

    public LikertResponse Response { get; set; }
}
