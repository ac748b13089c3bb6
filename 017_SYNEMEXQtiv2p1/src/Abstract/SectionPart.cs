using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.SelectionAndOrdering;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    [Serializable]
    public abstract class SectionPart : Qti, IShufflable
    {
        //Attributes
        public string Identifier { get; set; }
        public bool Required { get; set; }
        public bool Fixed { get; private set; }

        //Elements
        public List<PreCondition> PreConditions { get; set; }
        public List<BranchRule> BranchRules { get; set; }
        public ItemSessionControl ItemSessionControl { get; set; }
        public TimeLimits TimeLimits { get; set; }

        //Used to make a flat list of identifiers
        public abstract List<string> LeafIdentifiers { get; }

        /// <summary>
        /// Returns how many AssessmentItemRefs are inside self, recursively drilling down to the
        ///  lowest AssessmentItemRef.
        /// </summary>
        public abstract int AssessmentItemCount { get; }

        /// <summary>
        /// Identifier is mandatory; required and fixed default to false when absent.
        /// </summary>
        protected SectionPart(XmlElement element) : base(element)
        {
            if (!element.HasAttribute("identifier"))
                throw new QtiException("Not a valid section part - no identifier attribute found.");
            Identifier = element.GetAttribute("identifier");

            Required = AttributeGetBoolean(element, "required", false);
            Fixed = AttributeGetBoolean(element, "fixed", false);

            ItemSessionControl = GetItemSessionControl(element);
            TimeLimits = GetTimeLimits(element);


        }

        /// <summary>
        /// Sets the order from a previously built result;
        /// </summary>
        public virtual void RestoreOrderFromAssessmentResult(AssessmentResult assessmentResult)
        {

        }

        /// <summary>
        /// Flattens nested sections into the items they contain, in order.
        /// </summary>
        public abstract List<AssessmentItem> GetAssessmentItemsFlatList();

        /// <summary>
        /// If an element is missing within assessmentResult, this function will be called 
        ///  just before results to insert an invalid response.
        /// </summary>
        /// <param name="assessmentResult"></param>
        public abstract void EnsureResultsInAssessmentResult(AssessmentResult assessmentResult);
    }
}
