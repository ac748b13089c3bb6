/*
 * Date format choice of date only, time only or both, numbered 0 to 2.
 */
namespace Synemex.Forms.Domain.Models;

public enum DateFormats
{
    DateOnly =0,
    TimeOnly =1,
    Both =2
}
