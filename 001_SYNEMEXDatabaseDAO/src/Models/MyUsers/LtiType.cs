/*
 * Lists the LTI system kinds, numbered 0 and 1.
 */
namespace SYNEMEX.Database.DAO.Models.MyUsers
{
    public enum LtiType
    {
        MyProgress,
        Canvas
    }
}
