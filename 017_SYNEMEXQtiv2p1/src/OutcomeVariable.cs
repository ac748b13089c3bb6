/*
 * Holds an outcome variable read from an outcomeVariable element, with its views, interpretation
 * texts, weight, numeric limits and default values, and writes it back as XML. Optional attributes
 * are read only when present, so absent ones stay null and WriteAttributes omits them.
 * UpdateSingularValue changes only the first entry of Values, either overwriting it or adding to
 * it. The parameterless constructor starts with empty lists so values can be set and written
 * without parsing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.Abstract;

// OutcomeVariable - item variables declared and set as a result of scoring (either directly or indirectly). Intended to be interpreted by the delivery engine. 

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class OutcomeVariable : ItemVariable
    {
        /// <summary>
        /// A list of views which describe the type of information held by the value of the associated variable.
        /// </summary>
        public List<Enums.View> View { get; set; }

        public string Weight { get; set; }

        public string Interpretation { get; set; }

        public string LongInterpretation { get; set; }

        public double? NormalMaximum { get; set; }

        public double? NormalMinimum { get; set; }

        public double? MasteryValue { get; set; }

        /// <summary>
        /// A list of default values for the variable
        /// </summary>
        public List<Value> Values { get; set; }

        public OutcomeVariable(XmlElement element) : base(element)
        {
            if (element.Name != "outcomeVariable")
                throw new QtiException("Not a valid outcome variable - no data found");

            View = AttributeGetViews(element);

            if (element.HasAttribute("interpretation"))
                Interpretation = AttributeGetString(element, "interpretation");

            if (element.HasAttribute("longInterpretation"))
                LongInterpretation = AttributeGetString(element, "longInterpretation");

            if (element.HasAttribute("weight"))
                Weight = AttributeGetString(element, "weight");

            if (element.HasAttribute("normalMaximum"))
                NormalMaximum = AttributeGetFloat(element, "normalMaximum");

            if (element.HasAttribute("normalMinimum"))
                NormalMinimum = AttributeGetFloat(element, "normalMinimum");

            if (element.HasAttribute("masteryValue"))
                MasteryValue = AttributeGetFloat(element, "masteryValue");

            GetValues(element);
        }

        public OutcomeVariable()
        {
            View = new List<Enums.View>();
            Values = new List<Value>();
        }

        /// <summary>
        /// Replaces Values with one Value per child element in document order; text, comment and
        /// whitespace nodes fail the as-cast and are skipped, and child elements are not filtered
        /// by name.
        /// </summary>
        private void GetValues(XmlElement element)
        {
            Values = new List<Value>();

            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                if (e != null)
                    Values.Add(new Value(e));
            }
        }

        /// <summary>
        /// With addTo true and an integer or float base type the numbers are summed: integer "3"
        /// plus "4" gives "7", float "1.5" plus "2.25" gives "3.75". Any other case, including a
        /// null BaseType, replaces the text.
        /// </summary>
        internal void UpdateSingularValue(string value, bool addTo)
        {
            if (Values == null)
                Values = new List<Value>();

            // An empty list gets a placeholder Value and addTo is cleared, since there is nothing
            // to add to; the new text then becomes the first value.
            if (Values.Count == 0)
            {
                Values.Add(new Value());
                addTo = false;
            }

            if (addTo)
            {
                if (BaseType != null)
                {
                    if (BaseType.Value == Enums.BaseType.integer)
                    {
                        if (int.TryParse(Values[0].Text, out int temp) &&
                            int.TryParse(value, out int tempValue))
                            Values[0].Text = (temp + tempValue).ToString();
                        // Returns even when either string fails to parse, so unparsable input
                        // leaves the stored text unchanged instead of overwriting it.
                        return;
                    }

                    if (BaseType.Value == Enums.BaseType.@float)
                    {
                        // Parsing and formatting both use the invariant culture, so "1.5" is read
                        // and written with a dot whatever the current culture.
                        if (float.TryParse(Values[0].Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var temp1) &&
                            float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var tempValue1))
                            Values[0].Text = (temp1 + tempValue1).ToString(CultureInfo.InvariantCulture);
                        return;
                    }
                }
            }

            Values[0].Text = value;
        }

        // not yet implemented
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Start tag, then all attributes, then the Value children; XmlWriter accepts attributes
        /// only before child content, so this order cannot be swapped.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("outcomeVariable");
            WriteBaseAttributesXml(writer);
            WriteViews(writer);
            WriteAttributes(writer);

            foreach (var v in Values)
            {
                v.WriteXml(writer);
            }

            writer.WriteEndElement();
        }

        private void WriteViews(XmlWriter writer)
        {
            // An empty list writes no view attribute at all.
            if (View.Count <= 0)
                return;

            var sb = new StringBuilder();

            foreach (var view in View)
            {
                var str = view.ToString();
                if (!string.IsNullOrEmpty(str))
                {
                    // Each non-empty name is followed by one space, and TrimEnd with an empty
                    // array strips the trailing whitespace, so two views come out separated by a
                    // single space.
                    sb.AppendFormat("{0} ", str);
                }
            }

            writer.WriteAttributeString("view", sb.ToString().TrimEnd(Array.Empty<char>()));
        }

        private void WriteAttributes(XmlWriter writer)
        {
            if (this.Interpretation != null)
                writer.WriteAttributeString("interpretation", this.Interpretation);

            if (this.LongInterpretation != null)
                writer.WriteAttributeString("longInterpretation", this.LongInterpretation);

            // Doubles are written in the culture-independent XML format.
            if (this.NormalMaximum.HasValue)
                writer.WriteAttributeString("normalMaximum", XmlConvert.ToString(this.NormalMaximum.Value));

            if (this.NormalMinimum.HasValue)
                writer.WriteAttributeString("normalMinimum", XmlConvert.ToString(this.NormalMinimum.Value));

            if (this.MasteryValue.HasValue)
                writer.WriteAttributeString("masteryValue", XmlConvert.ToString(this.MasteryValue.Value));
        }
    }
}
