#region Using Directives

using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;
using System;
using System.Globalization;
using System.Linq;
using System.Xml;

#endregion

namespace SYNEMEX.Qtiv2p1.Interactions
{
    /// <summary>
    /// Custom date time entry interaction (@Q@)
    /// </summary>
    public class DateTimeInteraction : BlockInteraction
    {
        /// <summary>
        /// Defaults to 10 when the attribute is missing.
        /// </summary>
        public int Base { get; set; }
        public string StringIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the allowed date value.
        /// </summary>
        /// <value>
        /// The allowed date value.
        /// </value>
        public DateValidationValues AllowedDateValue { get; set; }

        /// <summary>
        /// Gets or sets the format.
        /// </summary>
        /// <value>
        /// The format.
        /// </value>
        public DateTimeFormat Format { get; set; }

        /// <summary>
        /// Gets or sets the correct value.
        /// </summary>
        /// <value>
        /// The correct value.
        /// </value>
        public DateTime? CorrectValue { get; set; }

        public ContentPackage ContentPackage { get; set; }

        public DateTimeInteraction(XmlElement element)
           : this(element, null)
        {
        }

        public DateTimeInteraction(XmlElement element, ContentPackage contentPackage)
           : base(element)
        {
            //Validate it's a valid date time interaction
            if (element.Name != "dateTimeInteraction")
                throw new QtiException("Not a valid date time interaction - no interaction found.");

            ContentPackage = contentPackage;

            Base = Qti.AttributeGetInt32(element, "base", 10);

            // Any integer is cast to the enum unchecked, so values outside its members are kept as
            // they are.
            if (element.HasAttribute("allowedDateValue"))
                AllowedDateValue = (DateValidationValues)Convert.ToInt32(element.GetAttribute("allowedDateValue"));
            else
                AllowedDateValue = DateValidationValues.ANY;

            var formatNode = element.SelectSingleNode("qti:" + "format", NamespaceManager);
            if (formatNode != null)
            {
                // Case-insensitive, which lets the upper-case name written by WriteXml be read
                // back; without a format element Format keeps its default value.
                Format = (DateTimeFormat)Enum.Parse(typeof(DateTimeFormat), formatNode.InnerText, true);
            }

            var correctValueNode = element.SelectSingleNode("qti:" + "correctValue", NamespaceManager);
            if (correctValueNode != null && correctValueNode.InnerText.Length > 0)
            {
                // Format must be parsed first, since it decides how the correct value is read.
                if (Format == DateTimeFormat.time)
                {
                    var times = correctValueNode.InnerText.Split(':');
                    // Expects "H:m:s" with an optional suffix after a space on the seconds; only
                    // the time is stored and today's date is added to it.
                    CorrectValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(times.First()), Convert.ToInt32(times.ElementAt(1)), Convert.ToInt32(times.Last().Split(' ').First()));
                }
                else if (correctValueNode.InnerText.Length > 0)
                {
                    CorrectValue = ParseUtcString(correctValueNode.InnerText);
                }
            }
        }

        protected DateTime ParseUtcString(string dateStr)
        {
            DateTime date;
            // Same pattern as WriteXml uses, so written values parse back; any other layout
            // throws.
            string format = "dd/MM/yyyy HH:mm:ss";
            if (DateTime.TryParseExact(dateStr, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date;
            }
            throw new QtiException(string.Format("Unable to parse date string in qti. String {0}", dateStr));
        }

        public override bool CanBeManuallyMarked
        {
            get
            {
                // Only interactions with no correct value are marked by hand.
                return !CorrectValue.HasValue;
            }
        }

        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader" /> stream from which the object is deserialized.</param>
        /// <exception cref="System.NotImplementedException"></exception>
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
            writer.WriteStartElement("dateTimeInteraction");
            writer.WriteAttributeString("responseIdentifier", ResponseIdentifier);
            writer.WriteAttributeString("allowedDateValue", ((int)AllowedDateValue).ToString());
            Prompt?.WriteXml(writer);
            // Writes the name in upper case, which the constructor parses without regard to case.
            writer.WriteElementString("format", Format.ToString().ToUpper());
            writer.WriteStartElement("correctValue");
            if (CorrectValue.HasValue)
                writer.WriteString(Format == DateTimeFormat.time
                    ? CorrectValue.Value.ToString("HH:mm:ss", CultureInfo.InvariantCulture)
                    : CorrectValue.Value.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
