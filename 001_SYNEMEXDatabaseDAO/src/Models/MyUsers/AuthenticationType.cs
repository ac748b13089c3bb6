/*
 * Lists the authentication kinds; OAuth2 is the only member.
 */
namespace SYNEMEX.Database.DAO.Models.MyUsers
{
    public enum AuthenticationType
    {
        OAuth2
    }
}
