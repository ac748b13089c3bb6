namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models
{
    /// <summary>
    /// The app settings of a product (IProduct.GetSettings).
    /// </summary>
    public class Settings
    {
    }
}
