/*
 * Model for one named, titled piece of content in a given locale, holding its value as text or
 * HTML and whether users may edit it.
 */
using System;

namespace SYNEMEX.JALNEBEX.LocalisableContent.Base
{
    /// <summary>
    /// A piece of localised content (terminology) in one locale.
    /// </summary>
    public class ContentSection
    {
        /// <summary>
        /// Tells readers whether ContentValue is plain text or HTML.
        /// </summary>
        public enum SectionContentType
        {
            Text,
            Html
        }

        public enum SectionUserInteractionType
        {
            None,
            Editable
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// A locale string such as the en-gb default of IProduct.GetTerminology.
        /// </summary>
        public string LocaleCode { get; set; }

        public SectionContentType ContentType { get; set; }

        public string ContentValue { get; set; }

        public SectionUserInteractionType UserInteractionType { get; set; }
    }
}
