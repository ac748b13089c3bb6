/*
 * Gives service message outcomes fixed integer codes: 1 success, 0 error, -1 exception.
 */
namespace SYNEMEX.Web.Services
{
    public enum MessageStatus
    {
        Success = 1,
        Error = 0,
        Exception = -1
    }
}
