/*
 * Declares an empty serializable class with no members or behaviour.
 */
using System;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class PreCondition
    {
    }
}
