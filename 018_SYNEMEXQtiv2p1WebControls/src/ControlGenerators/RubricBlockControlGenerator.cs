using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using Control = System.Web.UI.Control;
using HtmlGenericControl = System.Web.UI.HtmlControls.HtmlGenericControl;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    /// <summary>Creates the web page controls for a <see cref="RubricBlock" />.</summary>
    public class RubricBlockControlGenerator : QtiWebControlGenerator<RubricBlock>
    {
        /// <summary>Initializes a new instance of the <see cref="RubricBlockControlGenerator" /> class.</summary>
        /// <param name="qtiElement">The qti element.</param>
        /// <param name="renderer">The qti control.</param>
        /// <exception cref="System.ArgumentException">If either parameter is null</exception>
        public RubricBlockControlGenerator(Builder.RubricBlockBuilder qtiElement, IQtiRendererControl renderer) : base(qtiElement, renderer)
        {
        }

        /// <summary>Adds the ctrls to parent.</summary>
        /// <param name="parent">The parent.</param>
        protected override void AddCtrlsToParent(Control parent)
        {
            //Iterate over the child elements
            foreach (BodyElement bodyElement in ((BodyElement) QtiBuilder.QtiElement).Children)
            {
                //Create a BodyElementBuilder that can be used to build a control for the body element
                var bodyElementBuilder = new Builder.BodyElementBuilder(QtiBuilder, bodyElement, Renderer, null);

                //Create a div that contains the control and it's critical properties
                var divContainer = new HtmlGenericControl("div"){EnableViewState = false};
                // The four result and scoring modes share the "textBlock" class; every other mode,
                // including preview and live delivery, gets "assessmentTextBlock".
                if (RenderingMode == RenderingMode.Result || RenderingMode == RenderingMode.ResultEditScore || RenderingMode == RenderingMode.FilteredEditScore || RenderingMode == RenderingMode.MultipleResult)
                {
                    divContainer.Attributes.Add("class", "textBlock");
                }
                else
                {
                    divContainer.Attributes.Add("class", "assessmentTextBlock");
                }
                // The div is added to the parent before its children are built, so child
                // generators see a control that is already in the page tree.
                parent.Controls.Add(divContainer);
                // A null content package is passed to the builder here, unlike the interaction
                // generators, which pass the element's own package.
                bodyElementBuilder.ControlGenerator.AddControlsToParent(divContainer);
            }
        }
    }
}
