/*
 * Lists the login provider kinds, numbered from zero in declared order.
 */
namespace SYNEMEX.Database.DAO.Components.LoginProvider.Models
{
    public enum LoginProviderType
    {
        MyProgress,
        LDAP,
        Shibboleth,
        Google,
        Facebook,
        Office365,
        Twitter
    }
}
