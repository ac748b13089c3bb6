/*
 * Serves a file stored inside an assessment result that is held in session state. The SessionKey
 * request value selects the result in the session. ItemIdentifier and ResponseIdentifier select a
 * candidate response, and the first value of that response is decoded into bytes, a file name and
 * a content type. Those are written back as an attachment. Each failure on this path ends in an
 * HTTP 404.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Xml.XPath;
using SYNEMEX.Qtiv2p1.ResultFinder;

namespace SYNEMEX.Qtiv2p1.WebControls
{
    /// <summary>
    /// Serves files stored in a qti assessmentresult held in the session
    /// </summary>
    public class FileInResultHandler : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // Find the QTI Result in the session
            var result = GetAssessmentResult(context);
            // Null means the session holds nothing, or something other than an AssessmentResult,
            // under the computed key; GetAssessmentResult throws only when the key parameter
            // itself is missing.
            if (result == null)
            {
                throw new HttpException(404, "The specified assessment result was not found");
            }


            byte[] fileBytes;
            string fileName;
            string contentType;
            GetFileFromResult(result, context, out fileBytes, out fileName, out contentType);


            WriteFileBytesToResponse(context, fileBytes, fileName, contentType);

        }

        private void GetFileFromResult(AssessmentResult result, HttpContext context, out byte[] fileBytes,
            out string fileName, out string contentType)
        {
            try
            {
                var itemIdentifier = context.Request["ItemIdentifier"];
                if (string.IsNullOrEmpty(itemIdentifier))
                {
                    throw new HttpException(404, "No item identifier specified");
                }
                var responseIdentifier = context.Request["ResponseIdentifier"];
                if (string.IsNullOrEmpty(responseIdentifier))
                {
                    throw new HttpException(404, "No response identifier specified");
                }

                // Only the first returned value is used; if there is none, indexing throws and the
                // catch below turns that into a 404.
                var sourceFileBase64 =
                    InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(
                        result,
                        itemIdentifier, responseIdentifier);

                fileBytes = InteractionResultFinder.FileBytesFromBase64Result(sourceFileBase64[0]);
                fileName = InteractionResultFinder.SafeFilenameFromBase64Result(sourceFileBase64[0]);
                contentType = InteractionResultFinder.ContenttypeFromBase64Result(sourceFileBase64[0]);

                // These checks throw inside the try, so the catch below wraps them again and puts
                // its own prefix before their message.
                if (string.IsNullOrWhiteSpace(fileName))
                {
                    throw new HttpException(404, "Failed to read file from result: filename not found");
                }
                if (fileBytes == null || fileBytes.Length == 0)
                {
                    throw new HttpException(404, "Failed to read file from result: file data not found");
                }
            }
            catch (Exception ex)
            {
                throw new HttpException(404, "Failed to read file from result: " + ex.Message);
            }
        }

        private AssessmentResult GetAssessmentResult(HttpContext context)
        {
            var sessionKey = context.Request["SessionKey"];
            if (string.IsNullOrEmpty(sessionKey))
            {
                throw new HttpException(404, "No session key specified");
            }
            try
            {
                // The slot name is the fixed prefix plus the caller's key, so key "42" reads
                // "AssessmentResult42"; the as-cast gives null for an absent or differently typed
                // entry.
                var answer = context.Session["AssessmentResult" + sessionKey] as AssessmentResult;
                return answer;
            }
            catch (Exception)
            {
                throw new HttpException(404, "Could not find assessment result");
            }
        }

        private static void WriteFileBytesToResponse(HttpContext context, byte[] fileBytes, string fileName,
            string contentType)
        {
            // Clearing first drops anything already buffered, so the body holds only the file
            // bytes; the disposition header makes the browser offer a download under the extracted
            // name.
            context.Response.Clear();
            context.Response.ContentType = contentType;
            context.Response.AppendHeader("content-disposition", "attachment; filename=" + fileName);
            context.Response.BinaryWrite(fileBytes);
            context.Response.Flush();
            context.Response.End();
        }

        public bool IsReusable => false;
    }
}
