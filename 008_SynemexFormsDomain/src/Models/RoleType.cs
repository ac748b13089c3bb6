/*
 * Two role types, numbered explicitly 0 and 1.
 */
using System.Text.Json.Serialization;

namespace Synemex.Forms.Domain.Models;




public enum RoleType
{
    AllUserTypes = 0,
    Students = 1
}
