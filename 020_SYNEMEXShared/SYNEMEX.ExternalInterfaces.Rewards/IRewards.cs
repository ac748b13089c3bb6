using System.Collections.Generic;
using SYNEMEX.Library.Domain;

namespace SYNEMEX.ExternalInterfaces.Rewards
{
    /// <summary>
    /// The optional rewards plug-in: the reward units an object (e.g. a course) gives. Callers
    /// resolve it from IoC and carry on without it when none is registered.
    /// </summary>
    public interface IRewards
    {
        decimal Units { get; }

        List<IRewards> ForIdentifiable(ISynemexIdentifiable identifiable);
    }
}
