/*
 * Supplies the control generator for an item body: each CtrlGenerator call creates a new
 * ItemBodyControlGenerator bound to this builder and the renderer.
 */
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class ItemBodyBuilder : Base.Builder<ItemBody>
	{
		public ItemBodyBuilder(Base.BaseBuilder parentBuilder, ItemBody qti, IQtiRendererControl renderer)
			: base(parentBuilder, qti, renderer)
		{
		}

		protected override IQtiWebControlGenerator<ItemBody> CtrlGenerator()
		{
			return new ItemBodyControlGenerator(this, Renderer);
		}
	}
}
