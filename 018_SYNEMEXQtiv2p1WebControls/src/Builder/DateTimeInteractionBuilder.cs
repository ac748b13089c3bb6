/*
 * Builds one date-time string from a QtiDateTimeControl according to its ResponseFormat and stores
 * it as the interaction's response under ResponseIdentifier. Dates use the current culture's short
 * date form and times use the "hh\:mm" pattern, joined by one space. Other control types record
 * nothing.
 */
using System;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class DateTimeInteractionBuilder : Base.Builder<DateTimeInteraction>
	{
		public DateTimeInteractionBuilder(Base.BaseBuilder parentBuilder, DateTimeInteraction qti,
			IQtiRendererControl renderer)
			: base(parentBuilder, qti, renderer)
		{
		}

		protected override void Response(DateTime submittedAt)
		{
			string selectedOption = null;
			IQtiWebControlGenerator<DateTimeInteraction> ctrlGenerator = ControlGenerator;
			if (ctrlGenerator.QtiControl is QtiDateTimeControl)
			{
				var dateTimeControl = (QtiDateTimeControl)ctrlGenerator.QtiControl;
				switch (dateTimeControl.ResponseFormat)
				{
					case DateTimeFormat.DateOnly:
						// If DateValue is null, concatenating null leaves only " 00:00"; otherwise
						// the short date is followed by a fixed " 00:00" time part.
						selectedOption = dateTimeControl.DateValue != null
							? dateTimeControl.DateValue.Value.ToShortDateString()
							: null;
						selectedOption += " 00:00";

						break;

					case DateTimeFormat.TimeOnly:
						// Time-only answers are prefixed with DateTime.MinValue's short date,
						// giving the same date-then-time shape as the other formats.
						string defaultDate = DateTime.MinValue.ToString("d") + " ";
						selectedOption = defaultDate + (dateTimeControl.TimeValue != null
					    ? dateTimeControl.TimeValue.Value.ToString("hh\\:mm")
					    : null);
						break;

					case DateTimeFormat.DateTime:

						// Either part may be null. C# concatenation treats null as empty, so a
						// missing date yields a string that starts with the space.
						selectedOption = dateTimeControl.DateValue != null
							? dateTimeControl.DateValue.Value.ToShortDateString()
							: null;
						selectedOption += " ";
						selectedOption += dateTimeControl.TimeValue != null
							? dateTimeControl.TimeValue.Value.ToString("hh\\:mm")
							: null;
						break;
				}

				AssessmentItemBuilder assessmentItemBuilder = AssessmentItemBuilder;

				var assessmentItemRefBuilder = (AssessmentItemRefBuilder)assessmentItemBuilder.ParentBuilder;
				// This runs for every format. When ResponseFormat matches no case, selectedOption
				// stays null and null is passed.
				Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier,
					selectedOption, submittedAt);
			}
		}

		protected override IQtiWebControlGenerator<DateTimeInteraction> CtrlGenerator()
		{
			return new DateTimeInteractionControlGenerator(this, Renderer);
		}
	}
}
