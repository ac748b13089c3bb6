/*
 * A group matrix item shares its column type with Likert items and adds a role type. Its answer
 * lists row-to-column picks, each naming the row item by both id and name.
 */
namespace Synemex.Forms.Domain.Models;

using System;
using System.Collections.Generic;

public class GroupMatrixInteractionItem: MarkInteractionItem
{
    public bool ShowAdvanced { get; set; }
    public List<LikertColumn> Columns { get; set; }

    public RoleType RoleType { get; set; }

    public GroupMatrixResponse Response { get; set; }
}

public class GroupMatrixResponse: BaseResponseModel
{
    public List<GroupMatrixItemResponse> Response { get; set; }
}

public class GroupMatrixItemResponse
{
    public Guid RowItemId { get; set; }

    public string RowItemName { get; set; }

    public Guid ColumnId { get; set; }
}
