/*
 * One role name of a logged-in user, listed in AuthenticationUser.Roles.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models.Returns
{
    public class AuthenticationUserRole
    {
        public string Name { get; set; }
    }
}
