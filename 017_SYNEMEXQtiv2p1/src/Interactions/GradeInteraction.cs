#region Using Directives

using SYNEMEX.Qtiv2p1.Abstract;
using System;
using System.Xml;

#endregion

namespace SYNEMEX.Qtiv2p1.Interactions
{
    /// <summary>
    /// Custom grade entry interaction (@Q@)
    /// </summary>
    public class GradeInteraction : BlockInteraction
    {
        /// <summary>
        /// Defaults to 10 when the attribute is missing.
        /// </summary>
        public int Base { get; set; }
        public string StringIdentifier { get; set; }
        public ContentPackage ContentPackage { get; set; }
        public Guid SelectedGradeTypeId { get; set; }

        public GradeInteraction(XmlElement element)
            : this(element, null)
        {
        }

        public GradeInteraction(XmlElement element, ContentPackage contentPackage)
            : base(element)
        {
            //Validate it's a valid grade interaction
            if (element.Name != "gradeInteraction")
                throw new QtiException("Not a valid grade interaction - no interaction found.");

            ContentPackage = contentPackage;

            Base = Qti.AttributeGetInt32(element, "base", 10);

            // Without a schema element SelectedGradeTypeId stays Guid.Empty; an id that is missing
            // or not a GUID throws.
            var schemaNode = element.SelectSingleNode("qti:" + "schema", NamespaceManager);
            if (schemaNode != null && schemaNode.Attributes != null)
            {
                SelectedGradeTypeId = new Guid(schemaNode.Attributes["id"].Value);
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
        /// <exception cref="System.NotImplementedException"></exception>
        public override void WriteXml(XmlWriter writer)
        {
            // Not serializable back to XML; callers must not write this interaction.
            throw new NotImplementedException();
        }
    }
}
