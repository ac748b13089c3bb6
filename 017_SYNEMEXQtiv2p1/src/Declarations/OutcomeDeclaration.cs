/*
 * Models an outcomeDeclaration. The constructor reads views, interpretations, weight, the three
 * numeric bounds and an optional lookup table from the element. WriteXml writes them back, leaving
 * out anything null or empty. CreateNewWithCopy clones a declaration by writing it to a string and
 * parsing that string with the constructor. GetNewScoreDeclaration builds a single-cardinality
 * float declaration named by SCORE_IDENTIFIER in the same way, from an inline XML string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1.Declarations
{
    [Serializable]
    public class OutcomeDeclaration : VariableDeclaration
    {
        /// <summary>
        /// Identifier given to the declaration that GetNewScoreDeclaration builds.
        /// </summary>
        public const string SCORE_IDENTIFIER = "SCORE";
        public const string INTERACTION_MAX_SCORE_PREFIX = "SCORE_";
        public const string FEEDBACK_IDENTIFIER_PREFIX = "FEEDBACK_";

        public List<View> Views { get; set; }
        public string Interpretation { get; set; }
        public string LongInterpretation { get; set; }
        public string Weight { get; set; }
        public double? NormalMaximum { get; set; }
        public double? NormalMinimum { get; set; }
        public double? MasteryValue { get; set; }
        public LookupTable LookupTable { get; set; }

        public OutcomeDeclaration(XmlElement element)
            : base(element)
        {
            if (element.Name != "outcomeDeclaration")
            {
                throw new QtiException("Not a valid outcome declaration - no data found.");
            }

            Views = new List<View>();
            if (element.HasAttribute("view"))
            {
                var viewsRaw = element.GetAttribute("view");
                var views = viewsRaw.Split(' ');
                foreach (var item in views)
                {
                    // Each space-separated token is parsed into View, ignoring case. An unknown
                    // token makes Enum.Parse throw. So does the empty token that two consecutive
                    // spaces produce.
                    Views.Add((View)Enum.Parse(typeof(View), item, true));
                }
            }

            Interpretation = Qti.AttributeGetString(element, "interpretation");

            LongInterpretation = Qti.AttributeGetString(element, "longInterpretation");

            // Weight is only assigned when the attribute exists, so otherwise it stays null and
            // WriteXml leaves it out.
            if (element.HasAttribute("weight"))
            {
                Weight = Qti.AttributeGetString(element, "weight");
            }

            // The three bounds are nullable, so WriteXml writes each one only when it has a value.
            NormalMaximum = Qti.AttributeGetFloat(element, "normalMaximum");

            NormalMinimum = Qti.AttributeGetFloat(element, "normalMinimum");

            MasteryValue = Qti.AttributeGetFloat(element, "masteryValue");

            // Only the first node matching LookupTable.XPath is used. Without one, LookupTable
            // stays null.
            XmlElement lookupTableElement = element.SelectSingleNode(LookupTable.XPath(), NamespaceManager) as XmlElement;
            if (lookupTableElement != null)
            {
                LookupTable = LookupTable.Create(lookupTableElement);
            }
        }

        /// <summary>
        /// Leaves every property at its default, Views included as null, which is why WriteXml
        /// checks Views for null before counting it.
        /// </summary>
        public OutcomeDeclaration() { }

        // ReSharper disable once InconsistentNaming
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("outcomeDeclaration");
            writer.WriteAttributeString("identifier", Identifier);
            // Cardinality and BaseType are written with their enum member names, so those names
            // must match the attribute spelling in the XML.
            writer.WriteAttributeString("cardinality", Cardinality.ToString());
            writer.WriteAttributeString("baseType", BaseType.ToString());
            if (Views != null && Views.Count > 0)
            {
                // string.Join writes the view names separated by single spaces, such as "x y" for
                // two views, the same form the constructor splits.
                writer.WriteAttributeString("view", string.Join(" ", Views));
            }
            if (!string.IsNullOrEmpty(Interpretation))
            {
                writer.WriteAttributeString("interpretation", Interpretation);
            }
            if (!string.IsNullOrEmpty(LongInterpretation))
            {
                writer.WriteAttributeString("longInterpretation", LongInterpretation);
            }
            if (!string.IsNullOrEmpty(Weight))
            {
                writer.WriteAttributeString("weight", Weight);
            }
            if (NormalMaximum.HasValue)
            {
                // XmlConvert writes the value culture-independently, so the decimal separator is
                // always a point in the XML.
                writer.WriteAttributeString("normalMaximum", XmlConvert.ToString(NormalMaximum.Value));
            }
            if (NormalMinimum.HasValue)
            {
                writer.WriteAttributeString("normalMinimum", XmlConvert.ToString(NormalMinimum.Value));
            }
            if (MasteryValue.HasValue)
            {
                writer.WriteAttributeString("masteryValue", XmlConvert.ToString(MasteryValue.Value));
            }
            // Child elements follow all attributes, because XmlWriter cannot add attributes to an
            // element once its content has started.
            if (DefaultValue != null)
            {
                DefaultValue.WriteXml(writer);
            }
            if (LookupTable != null)
            {
                LookupTable.WriteXml(writer);
            }
            writer.WriteEndElement();
        }

        public static OutcomeDeclaration CreateNewWithCopy(OutcomeDeclaration declarationToCopy, string newIdentifier)
        {
            var settings = new XmlWriterSettings();
            settings.Indent = false;
            var declOuterXml = new StringBuilder();
            // Disposing the writer at the end of the using block flushes it into the
            // StringBuilder, which must happen before the StringBuilder's text is read below.
            using (XmlWriter xw = XmlWriter.Create(declOuterXml, settings))
            {
                declarationToCopy.WriteXml(xw);
            }

            var doc = new XmlDocument();
            doc.LoadXml(declOuterXml.ToString());

            // The copy is rebuilt from the written XML, so it keeps only what WriteXml emits and
            // shares no objects with the original.
            var output = new OutcomeDeclaration(doc.DocumentElement);
            // The identifier parsed from the copied XML is replaced here.
            output.Identifier = newIdentifier;
            return output;

        }

        public static OutcomeDeclaration GetNewScoreDeclaration()
        {
            var doc = new XmlDocument();
            doc.InnerXml = $"<outcomeDeclaration identifier=\"{SCORE_IDENTIFIER}\" baseType=\"float\" cardinality=\"single\" />";

            return new OutcomeDeclaration(doc.DocumentElement);
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }
    }
}
