/*
 * Declares the tree navigation members and the two recursive operations, response recording and
 * manual score updates, that can start from any node.
 */
using System.Collections.Generic;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder.Base
{
    public interface IBaseBuilder
    {
        List<BaseBuilder> Children { get; }
        ContentPackage ContentPackage { get; }
        IQtiRendererControl Renderer { get; }
        IBaseBuilder ParentBuilder { get; }
        AssessmentItemBuilder AssessmentItemBuilder { get; }

        void ExecuteResponse(System.DateTime submittedAt, string assessmentItemIdentifier);
        void SetManualScores();
    }
}
