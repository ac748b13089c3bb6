namespace SYNEMEX.Database.DAO.Components.ResponsesData.Models
{
    /// <summary>
    /// The processing state of response data; stored as an integer. No code names a value.
    /// </summary>
    public enum ResponseProcessingStatus
    {
    }
}
