namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models.Returns
{
    /// <summary>
    /// The answer to a successful login: the token and who it belongs to.
    /// </summary>
    public class AuthenticationReturn
    {
        public AuthenticationToken Token { get; set; }

        public AuthenticationUser User { get; set; }
    }
}
