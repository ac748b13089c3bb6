namespace SYNEMEX.UserLogin.Domain
{
    /// <summary>
    /// Checks a user's name and password, in the default login context or a named one.
    /// </summary>
    public interface IUserLoginService
    {
        UserAuthenticationResult AuthenticateUser(string userName, string password);

        UserAuthenticationResult AuthenticateUser(string userName, string password, string loginContextName);
    }
}
