using System.Collections.Generic;

namespace SYNEMEX.JALNEBEX.VLE.Domain
{
    /// <summary>
    /// The special characters allowed in titles and certificate texts besides letters, digits and
    /// plain punctuation, each with the HTML it is written as.
    /// </summary>
    public static class CharacterReplacement
    {
        public static readonly Dictionary<char, string> AllowedCharDict = new Dictionary<char, string>
        {
            { '&', "&amp;" },
            { '£', "&pound;" },
            { '€', "&euro;" },
            { '%', "&#37;" },
            { '+', "&#43;" },
            { '/', "&#47;" }
        };
    }
}
