using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using Control = System.Web.UI.Control;
using HtmlGenericControl = System.Web.UI.HtmlControls.HtmlGenericControl;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    /// <summary>Creates the web page controls for a <see cref="TestPart"/>.</summary>
    public class TestPartControlGenerator : QtiWebControlGenerator<TestPart>
    {
        /// <summary>Initializes a new instance of the <see cref="TestPartControlGenerator" /> class.</summary>
        /// <param name="part">The item.</param>
        /// <param name="renderer">The qti control.</param>
        /// <exception cref="System.ArgumentException">If either parameter is null</exception>
        public TestPartControlGenerator(TestPartBuilder part, IQtiRendererControl renderer) : base(part, renderer)
        {
        }

        /// <summary>Create the web page controls for the test part by iterating through the sections</summary>
        /// <param name="parent">The parent.</param>
        protected override void AddCtrlsToParent(Control parent)
        {
            //Create A Container for All the Sections
            var container = new AssessmentElementContainerControl("div", (Qti) QtiBuilder.QtiElement)
            {
                ID = parent.ID + "_" + QtiBuilder.QtiElement.Identifier,
                NavigationMode = QtiBuilder.QtiElement.NavigationMode,
                SubmissionMode = QtiBuilder.QtiElement.SubmissionMode
            };
            // The container joins the page before any label or section is added, so sections built
            // below already have a parent with an ID.
            parent.Controls.Add(container);

            //Calculate the Part Letter
            var AssessmentTest = (AssessmentTest) Renderer.Assessment;
            var AssessmentTestParts = AssessmentTest.TestParts;
            // In one-page mode the label always shows; in section mode only when the test has more
            // than one part and this part is the renderer's current part. && binds tighter than
            // ||, so the count check applies to section mode only.
            if (ItemMode == AssessmentItemMode.OnePage ||
                ItemMode == AssessmentItemMode.Section && AssessmentTestParts.Count > 1 && ((RenderAssessmentTest)Renderer).CurrentTestPart == QtiBuilder.QtiElement)          // add part label if there is more than one part  
            {
                // The letter counts up from 'A' per earlier part: the third part gets 'C'. If the
                // identifier is never matched, the letter ends one past the last part.
                var i = 'A';
                foreach (TestPart part in AssessmentTestParts)
                {
                    if (QtiBuilder.QtiElement.Identifier == part.Identifier)
                        break;
                    i++;
                }
  
                //Render the Part label
                var PartName = new HtmlGenericControl("div") {InnerText = "Part " + i, EnableViewState = false};
                PartName.Attributes.Add("class", "assessmentPartTitle");
                container.Controls.Add(PartName);
            }
            //Iterate over the sections
            foreach (AssessmentSection assessmentSection in QtiBuilder.QtiElement.AssessmentSections)
            {
                // Each section gets a fresh builder with this part's builder as parent, and its
                // controls go into this part's container in document order.
                var assessmentSectionBuilder = new AssessmentSectionBuilder(QtiBuilder, assessmentSection, Renderer);
                assessmentSectionBuilder.ControlGenerator.AddControlsToParent(container);
            }
        }
    }
}
