using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// This class models the 'include' QTI element.
    /// </summary>
    [Serializable]
    public class Include : 
        SectionPart,
        IResponseRule,
        IOutcomeRule
    {
        /// <summary>
        /// Gets or sets the href.
        /// </summary>
        /// <value>
        /// The href.
        /// </value>
        public string Href { get; set; }
        /// <summary>
        /// Gets or sets the parse.
        /// </summary>
        /// <value>
        /// The parse.
        /// </value>
        public Parse Parse { get; set; }
        /// <summary>
        /// Gets or sets the X pointer.
        /// </summary>
        /// <value>
        /// The X pointer.
        /// </value>
        public string XPointer { get; set; }
        /// <summary>
        /// Gets or sets the encoding.
        /// </summary>
        /// <value>
        /// The encoding.
        /// </value>
        public string Encoding { get; set; }
        /// <summary>
        /// Gets or sets the accept.
        /// </summary>
        /// <value>
        /// The accept.
        /// </value>
        public string Accept { get; set; }
        /// <summary>
        /// Gets or sets the accept language.
        /// </summary>
        /// <value>
        /// The accept language.
        /// </value>
        public string AcceptLanguage { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="Include"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <exception cref="QtiException">Not a valid include - no data found.</exception>
        public Include(XmlElement element)
            : base(element)
        {
            // The same class serves as a section part, response rule and outcome rule, so only the
            // element name decides validity.
            if (element.Name != "include")
            {
                throw new QtiException("Not a valid include - no data found.");
            }

            Href = Qti.AttributeGetString(element, "href");
            // A missing parse attribute defaults to xml.
            Parse = Qti.AttributeGetEnum(element, "parse", Parse.xml);
            XPointer = Qti.AttributeGetString(element, "xpointer");
            Encoding = Qti.AttributeGetString(element, "encoding");
            Accept = Qti.AttributeGetString(element, "accept");
            AcceptLanguage = Qti.AttributeGetString(element, "accept-language");
            // The source element is kept because WriteXml throws; the raw XML is the only way to
            // reproduce it.
            QtiXml = element;
        }
        /// <summary>
        /// Gets the qti XML.
        /// </summary>
        /// <value>
        /// The qti XML.
        /// </value>
        public XmlElement QtiXml { get; private set; }
        /// <summary>
        /// Gets a list of assessment item identifiers in this assessment component in the order
        /// in which the items appear in the QTI test in all test parts.
        /// </summary>
        /// <value>
        /// A list of identifiers of leaf identifiers.
        /// </value>
        public override List<string> LeafIdentifiers { get { return new List<string>(); } }
        /// <summary>
        /// Gets the assessment item count.
        /// </summary>
        /// <value>
        /// The assessment item count.
        /// </value>
        public override int AssessmentItemCount { get { throw new NotImplementedException(); } }
        /// <summary>
        /// Gets the assessment items flat list.
        /// </summary>
        /// <returns></returns>
        public override List<AssessmentItem> GetAssessmentItemsFlatList()
        {
            // An include contributes no items itself, so the flat list and leaf identifiers are
            // empty while AssessmentItemCount throws.
            return new List<AssessmentItem>() ;
        }

        #region Xml Serialisation
        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader" /> stream from which the object is deserialized.</param>
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter" /> stream to which the object is serialized.</param>
        public override void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// No action.
        /// </summary>
        /// <param name="assessmentResult"></param>
        public override void EnsureResultsInAssessmentResult(AssessmentResult assessmentResult)
        {
        }
    }
}
