/*
 * Reads the seven optional attributes of a QTI itemSessionControl element into nullable properties
 * and writes them back as that element. The constructor rejects any other element, and WriteXml
 * emits an attribute only when its property has a value.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// Session rules for the items of a test part or section; every attribute is optional and stays
    /// null when absent.
    /// </summary>
    /// <remarks>This class models the 'itemSessionControl' QTI element.</remarks>
    [Serializable]
    public class ItemSessionControl : Qti
    {
        /// <summary>
        /// Null means the attribute was absent. WriteXml then leaves it out, so reading and writing
        /// the element does not add any defaults.
        /// </summary>
        public int? MaxAttempts { get; set; }
        public bool? ShowFeedback { get; set; }
        public bool? AllowReview { get; set; }
        public bool? ShowSolution { get; set; }
        public bool? AllowComment { get; set; }
        public bool? AllowSkipping { get; set; }
        public bool? ValidateResponses { get; set; }

        public ItemSessionControl(XmlElement element)
            : base(element)
        {
            // XmlElement.Name is the qualified name, and the comparison is case-sensitive. A
            // prefixed "qti:itemSessionControl" therefore fails this check and throws.
            if (element.Name != "itemSessionControl")
            {
                throw new QtiException("Not a valid item session control - no data found.");
            }
            // Each property is filled from the attribute with the matching QTI name.
            MaxAttempts = AttributeGetInt32(element, "maxAttempts");
            ShowFeedback = AttributeGetBoolean(element, "showFeedback");
            AllowReview = AttributeGetBoolean(element, "allowReview");
            ShowSolution = AttributeGetBoolean(element, "showSolution");
            AllowComment = AttributeGetBoolean(element, "allowComment");
            AllowSkipping = AttributeGetBoolean(element, "allowSkipping");
            ValidateResponses = AttributeGetBoolean(element, "validateResponses");
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("itemSessionControl");
            // XmlConvert.ToString produces culture-independent XML forms. For example, 3 becomes
            // "3" and true becomes "true", not "True", so the values read back in any locale.
            if (MaxAttempts.HasValue) writer.WriteAttributeString("maxAttempts", XmlConvert.ToString(MaxAttempts.Value));
            if (ShowFeedback.HasValue) writer.WriteAttributeString("showFeedback", XmlConvert.ToString(ShowFeedback.Value));
            if (AllowReview.HasValue) writer.WriteAttributeString("allowReview", XmlConvert.ToString(AllowReview.Value));
            if (ShowSolution.HasValue) writer.WriteAttributeString("showSolution", XmlConvert.ToString(ShowSolution.Value));
            if (AllowComment.HasValue) writer.WriteAttributeString("allowComment", XmlConvert.ToString(AllowComment.Value));
            if (AllowSkipping.HasValue) writer.WriteAttributeString("allowSkipping", XmlConvert.ToString(AllowSkipping.Value));
            if (ValidateResponses.HasValue) writer.WriteAttributeString("validateResponses", XmlConvert.ToString(ValidateResponses.Value));
            writer.WriteEndElement();
        }
    }
}
