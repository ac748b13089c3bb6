/*
 * Three sizes, numbered explicitly from 0 to 2.
 */
namespace Synemex.Forms.Domain.Models;

public enum Size
{
    Small=0,
    Medium=1,
    Large=2
}
