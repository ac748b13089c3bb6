/*
 * Pairs a Reference string with an allocation Guid for a move request.
 */
namespace Synemex.Forms.Domain.Models;

using System;

public class MoveRequestModel
{
    public string Reference { get; set; }

    public Guid AllocationId { get; set; }
}
