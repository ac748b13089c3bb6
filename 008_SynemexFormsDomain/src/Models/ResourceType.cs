/*
 * Kinds of resource, numbered explicitly from 0 to 3.
 */
namespace Synemex.Forms.Domain.Models;

public enum ResourceType
{
    File=0,
    Image=1,
    Audio=2,
    Video=3
}
