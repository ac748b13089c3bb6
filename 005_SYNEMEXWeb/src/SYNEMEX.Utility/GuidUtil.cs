using System;

namespace SYNEMEX.Utility
{
    public static class GuidUtil
    {
        /// <summary>
        /// True when the text parses as a Guid in any of its standard forms (with or without
        /// braces or hyphens).
        /// </summary>
        public static bool IsGuid(string text)
        {
            Guid value;
            return text != null && Guid.TryParse(text, out value);
        }
    }
}
