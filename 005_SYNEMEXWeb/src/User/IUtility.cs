/*
 * Declares a check of whether the user with a given Guid holds a named role.
 */
using System;
using SYNEMEX.Utility;

namespace SYNEMEX.Web.User
{
    public interface IUtility
    {
        Boolean IsUserInRole(Guid guid, string role);
    }
}
