using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// Chooses how many child section parts a candidate receives.
    /// </summary>
    [Serializable]
    public class Selection : Qti
    {
        public int Select { get; set; }

        public bool WithReplacement { get; set; }

        public Selection(XmlElement element) : base(element)
        {
            if (element.Name != "selection")
                throw new QtiException("Not a valid selection - no data found.");

            if (!element.HasAttribute("select"))
                throw new QtiException("Not a valid selection - no select attribute found.");

            // Convert.ToInt32 throws on a non-numeric select value.
            Select = Convert.ToInt32(element.GetAttribute("select"));

            WithReplacement = AttributeGetBoolean(element, "withReplacement", false);
        }

        // not yet implemented
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        // not yet implemented
        public override void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }

        public void DoSelection(IList<SectionPart> sectionParts, AssessmentResult assessmentResult)
        {
            //If false, the child to select may only be selected once each time this part is instantiated — in other words selection is without replacement. If true then the selection process will have no memory and will ignore whether a child has already been selected or not.
            if (WithReplacement)
                throw new NotImplementedException("Selection using withReplacement is not implemented.");

            // Without replacement, select may not exceed the number of parts present.
            if (Select > sectionParts.Count)
                throw new QtiException(
                    "The number of children to select may exceed the number of child elements defined only if withReplacement is true.");

            DoSelectionWithoutReplacement(sectionParts, Select);
            ElementsHaveBeenSelectedOrShuffled = true;
        }

        /// <summary>
        /// Removes randomly chosen non-required parts until select remain, so the survivors keep
        /// their order. If more parts are required than select, only the required parts are kept.
        /// </summary>
        private static void DoSelectionWithoutReplacement(IList<SectionPart> sectionParts, int select)
        {
            while (sectionParts.Count > select && sectionParts.Any(p => !p.Required))
            {
                var randInt = RandomGenerator.Next(sectionParts.Count);

                if (!sectionParts[randInt].Required)
                    sectionParts.RemoveAt(randInt);
            }
        }
    }
}
