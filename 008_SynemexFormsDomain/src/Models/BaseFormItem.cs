/*
 * Holds the fields that every form item shares, whether it shows content or takes input.
 * Subclasses add their own prompt and response shapes, and the authoring converter chooses among
 * them.
 */
using Synemex.Forms.Domain.Attributes;
using System;
using System.Collections.Generic;

namespace Synemex.Forms.Domain.Models
{
    public class BaseFormItem : BaseModel
    {
        public FormItemType Type { get; set; }

        [Translatable(TextStyle.FromFormItemType)]
        public Dictionary<string, string> Value { get; set; }

        public bool Mandatory { get; set; }
        public bool HideResponses { get; set; }
        public string BackgroundColour { get; set; }
        public string Reference { get; set; }

        /// <summary>
        /// Starts as an empty list on construction, so a new item needs no null check before
        /// entries are added.
        /// </summary>
        public List<TranslationSetting> AutoTranslations { get; set; } = new List<TranslationSetting>();

        public bool? Persisted { get; set; }

        public string ClonedFormTemplateId { get; set; }
        public string ClonedItemId { get; set; }

        public Guid? SectionId { get; set; }
    }
}
