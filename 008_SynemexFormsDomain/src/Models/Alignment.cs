/*
 * Horizontal alignment options, each pinned to an explicit number from zero.
 */
namespace Synemex.Forms.Domain.Models;

public enum Alignment
{
    Left=0,
    Center=1,
    Right =2
}
