/*
 * Builds the web control for an assessment item through an AssessmentItemControlGenerator. When
 * that generator's score control is a drop-down list, GetManualScoresAndUpdateResult copies the
 * list's selected value into the renderer's assessment result as a manual score for this item.
 */
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.Enums;
using System.Web.UI.WebControls;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class AssessmentItemBuilder : Base.Builder<AssessmentItem>
	{
		public AssessmentItemBuilder(Base.BaseBuilder parentBuilder, AssessmentItem qti, IQtiRendererControl renderer)
			: base(parentBuilder, qti, renderer)
		{
		}

		protected override IQtiWebControlGenerator<AssessmentItem> CtrlGenerator()
		{
			return new AssessmentItemControlGenerator(this, Renderer);
		}

		public void GetManualScoresAndUpdateResult()
		{
			var generator = ControlGenerator as AssessmentItemControlGenerator;
			// Only a DropDownList score control is read; any other control type, or none, leaves
			// the result unchanged.
			if (generator.ScoreControl is DropDownList)
			{
				var retVal = ((DropDownList)generator.ScoreControl).SelectedValue;

				var assessmentItemBuilder = AssessmentItemBuilder;
				Renderer.AssessmentResult.AddManualScoreToResult(assessmentItemBuilder.QtiElement, retVal, true);
			}
		}
	}
}
