/*
 * Declares an empty internal class with no members or behaviour.
 */
namespace SYNEMEX.Database.DAO.Components.Assessment.Models
{
    class General
    {
    }
}
