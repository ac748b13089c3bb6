/*
 * Declares what a control generator exposes: its builder, the renderer and its modes, the parent
 * control and the generated QtiControl that builders read back on submission. It also declares the
 * call that adds the generator's controls to a parent.
 */
using SYNEMEX.Qtiv2p1.Abstract;
using System.Web.UI;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base
{
    public interface IQtiWebControlGenerator<TQti> where TQti : Qti
    {
        Builder.Base.Builder<TQti> QtiBuilder { get; }
        IQtiRendererControl Renderer { get; }
        AssessmentResult AssessmentResult { get; }
        RenderingMode RenderingMode { get; }
        AssessmentItemMode ItemMode { get; }
        Control ParentControl { get; }
        Control QtiControl { get; set; }

        void AddControlsToParent(Control parent);
    }
}
