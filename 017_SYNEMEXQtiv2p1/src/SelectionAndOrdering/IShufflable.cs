/*
 * Members that SectionPart implements. Fixed only needs a getter, so SectionPart keeps its setter
 * private.
 */
using System.Collections.Generic;

namespace SYNEMEX.Qtiv2p1.SelectionAndOrdering
{
    internal interface IShufflable
    {
        bool Fixed { get; }
        string Identifier { get; set; }
        List<string> LeafIdentifiers { get; }
    }
}
