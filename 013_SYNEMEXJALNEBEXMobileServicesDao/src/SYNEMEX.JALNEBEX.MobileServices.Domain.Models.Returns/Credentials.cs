namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models.Returns
{
    /// <summary>
    /// What a device sends to log in.
    /// </summary>
    public class Credentials
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string DeviceId { get; set; }
    }
}
