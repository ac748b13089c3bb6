/*
 * Date validation rules numbered from 1, so the default value 0 matches no member.
 */
namespace Synemex.Forms.Domain.Models;

public enum ResponseValidations
{
    AcceptAnyDate = 1,
    TheDateMustBeInThePast = 2,
    TheDateMustBeTodayOrInThePast = 3,
    TheDateMustBeToday = 4,
    TheDateMustBeInTheFuture = 5,
    ThedDateMustBeTodayOrInTheFuture = 6,
}
