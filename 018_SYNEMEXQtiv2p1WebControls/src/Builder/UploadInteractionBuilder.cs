/*
 * Builds the node for an upload interaction. On submission it turns the posted file into a
 * MIME-style text block, which is stored as the interaction's response for the enclosing item. The
 * block holds Content-Type, Content-Disposition and Content-Transfer-Encoding header lines,
 * followed by the file bytes in Base64.
 */
using System;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
    public class UploadInteractionBuilder : Builder<UploadInteraction>
    {
        public UploadInteractionBuilder(BaseBuilder parentBuilder, UploadInteraction qti,
         IQtiRendererControl renderer) : base(parentBuilder, qti, renderer)
        {
        }

        protected override void Response(DateTime submittedAt)
        {
            string response;
            IQtiWebControlGenerator<UploadInteraction> cntrlGenerator = ControlGenerator;
            if (cntrlGenerator.QtiControl is FileUpload)
            {
                FileUpload upload = (FileUpload)cntrlGenerator.QtiControl;

                // Without a posted file no response call is made at all.
                if (upload.HasFile)
                {
                    string fileName = upload.FileName;
                    byte[] fileData = upload.FileBytes;
                    string mimeType = upload.PostedFile.ContentType;

                    // The file name goes between quotes exactly as posted. Lines end with
                    // Environment.NewLine, which differs by platform.
                    response = @"Content-Type: " + mimeType + @"; name=""" + fileName + @"""";
                    response += Environment.NewLine;
                    response += @"Content-Disposition: attachment; filename=""" + fileName + @"""";
                    response += Environment.NewLine;
                    response += @"Content-Transfer-Encoding: base64";
                    response += Environment.NewLine;

                    // Base64 gives four characters for every three bytes, so a 3-byte file adds 4
                    // characters and a 4-byte file adds 8 with padding. The output is a single
                    // line with no wrapping.
                    response += Convert.ToBase64String(fileData);

                    AssessmentItemBuilder assessmentItemBuilder = this.AssessmentItemBuilder;
                    AssessmentItemRefBuilder parentBuilder = (AssessmentItemRefBuilder)assessmentItemBuilder.ParentBuilder;

                    this.Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier, 
                        response, submittedAt);
                }
            }
        }

        protected override IQtiWebControlGenerator<UploadInteraction> CtrlGenerator()
        {
            return new UploadInteractionControlGenerator(this, Renderer);
        }
    }
}
