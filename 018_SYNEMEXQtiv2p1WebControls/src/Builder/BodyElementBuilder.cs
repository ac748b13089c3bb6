/*
 * Pairs a body element with a content package, which goes to the base constructor. The
 * ContentPackage value is then handed to each new BodyElementControlGenerator, and one is created
 * on every CtrlGenerator call.
 */
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class BodyElementBuilder : Base.Builder<BodyElement>
	{
		public BodyElementBuilder(Base.BaseBuilder parentBuilder, BodyElement qti, IQtiRendererControl renderer,
			ContentPackage contentPackage)
			: base(parentBuilder, qti, renderer, contentPackage)
		{
		}

		protected override IQtiWebControlGenerator<BodyElement> CtrlGenerator()
		{
			return new BodyElementControlGenerator(this, Renderer, ContentPackage);
		}
	}
}
