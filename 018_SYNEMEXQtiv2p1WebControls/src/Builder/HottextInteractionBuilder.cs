/*
 * Supplies the control generator for a hottext interaction. A new
 * HottextInteractionControlGenerator is created on every call, and this builder adds no response
 * handling of its own.
 */
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class HottextInteractionBuilder : Base.Builder<HottextInteraction>
	{
		public HottextInteractionBuilder(Base.BaseBuilder parentBuilder, HottextInteraction qti,
			IQtiRendererControl renderer)
			: base(parentBuilder, qti, renderer)
		{
		}

		protected override IQtiWebControlGenerator<HottextInteraction> CtrlGenerator()
		{
			return new HottextInteractionControlGenerator(this, Renderer);
		}
	}
}
