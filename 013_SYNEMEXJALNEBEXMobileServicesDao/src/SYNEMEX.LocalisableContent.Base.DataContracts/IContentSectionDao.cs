/*
 * Contract for reading every stored localised content section at once.
 */
using System.Collections.Generic;
using SYNEMEX.JALNEBEX.LocalisableContent.Base;

namespace SYNEMEX.LocalisableContent.Base.DataContracts
{
    public interface IContentSectionDao
    {
        IEnumerable<ContentSection> GetAll();
    }
}
