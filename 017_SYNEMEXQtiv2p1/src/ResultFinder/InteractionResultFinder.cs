/*
 * Reads candidate answers and the item score out of an assessment result, and takes apart
 * file-upload answers. Such an answer is text holding the marker "base64", then one separator
 * character and the encoded data, with the filename and Content-Type given elsewhere in the same
 * text. The four base64 helpers share one guard and return null when it fails. The filename
 * helpers replace each unsafe character with one underscore, so lengths are kept.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

#endregion

namespace SYNEMEX.Qtiv2p1.ResultFinder
{
    public static class InteractionResultFinder
    {
        private const string HTML_TAG_PATTERN = "<.*?>";
        public static readonly string BASE64_START_STRING = "base64";
        #region Simple helpers to get stuff off the result

        /// <summary>
        /// Returns the text of every value of the named response variable. A missing result, item,
        /// variable or candidate response gives an empty list, never null, so callers can apply Any
        /// or FirstOrDefault directly.
        /// </summary>
        public static List<string> GetCandidateResponseValuesFromAssessmentResult(AssessmentResult assessmentResult,
            string itemIdentifier, string responseIdentifier)
        {
            var responseValues = new List<string>();
            if (assessmentResult != null)
            {
                var itemResult = assessmentResult.GetItemResult(itemIdentifier);
                if (itemResult != null)
                {
                    var response = itemResult.GetResponseVariable(responseIdentifier);
                    if (response != null && response.CandidateResponse != null)
                    {
                        responseValues.AddRange(response.CandidateResponse.Values.ConvertAll(v => v.Text));
                    }
                }
            }
            return responseValues;
        }

        /// <summary>
        /// A missing result, item or SCORE outcome yields 0. Weighting applies only when it is
        /// requested and the item also has a SCORE_WEIGHT_ outcome; a null weighted score then
        /// becomes 0.
        /// </summary>
        public static float GetCandidateScoreFromAssessmentResult(AssessmentResult assessmentResult, string itemIdentifier,
            bool includeWeighting = false)
        {
            var candidateScore = 0f;
            if (assessmentResult != null)
            {
                var itemResult = assessmentResult.GetItemResult(itemIdentifier);
                if (itemResult != null)
                {
                    // An empty value or the literal text "NULL" counts as zero; any other text
                    // goes through float.Parse under the invariant culture and throws if it is not a
                    // number.
                    var outcome = itemResult.GetOutcomeVariable("SCORE");
                    if (outcome != null)
                    {
                        string sOutcome = outcome.Values.Count > 0 ? outcome.Values[0].Text : "";
                        if (string.IsNullOrEmpty(sOutcome) || sOutcome == "NULL")
                            candidateScore = 0;
                        else if (includeWeighting && itemResult.GetOutcomeVariable("SCORE_WEIGHT_") != null)
                            candidateScore = itemResult.GetWeightedScoreAfterResponseProcessing().GetValueOrDefault();
                        else
                            candidateScore = float.Parse(sOutcome, CultureInfo.InvariantCulture);
                    }
                }
            }
            return candidateScore;
        }
        #endregion



        public static string StripHTML(string inputString)
        {
            // The lazy ".*?" ends each match at the first '>', so "<b>hi</b>" gives "hi" instead
            // of losing everything between the outer brackets.
            return Regex.Replace(inputString, HTML_TAG_PATTERN, string.Empty);
        }

        public static bool IsNullOrHtmlWhiteSpace(string htmlString)
        {
            // Tags are stripped before decoding so that encoded brackets such as "&lt;p&gt;" stay
            // as text; "<p>&nbsp;</p>" counts as blank.
            return htmlString == null || string.IsNullOrWhiteSpace(HttpUtility.HtmlDecode(StripHTML(htmlString)));
        }

        public static string SafeFilenameFromBase64Result(string responseValue)
        {
            string filename = null;
            var base64StartPosition = responseValue.IndexOf(BASE64_START_STRING);
            // Requires at least three characters after the marker: "base64,QU" passes, while
            // "base64,Q" returns null.
            if (base64StartPosition >= 0 && responseValue.Length > base64StartPosition + BASE64_START_STRING.Length + 2)
            {
                // The name is the text between the first filename=" and the next quote, or empty
                // if there is no match. Name and extension are cleaned separately so the
                // extension's dot survives: filename="my report.pdf" gives "my_report.pdf".
                var filenameReconstructed = Regex.Match(responseValue, "filename=\"(?<1>[^\"]*)\"")
                    .Groups[1]
                    .Value;
                var cleanName = Path.GetFileNameWithoutExtension(
                    GetWithoutDotnetInvalidFileChars(filenameReconstructed));
                var extension = Path.GetExtension(GetWithoutDotnetInvalidFileChars(filenameReconstructed));
                filename = SafeForFilename(cleanName) + extension;
            }
            return filename;
        }

        public static string ContenttypeFromBase64Result(string responseValue)
        {
            string contentType = null;
            var base64StartPosition = responseValue.IndexOf(BASE64_START_STRING);
            if (base64StartPosition >= 0 && responseValue.Length > base64StartPosition + BASE64_START_STRING.Length + 2)
            {
                // Captures from "Content-Type: " up to the first semicolon; when the marker guard
                // passes but no such header matches, the result is an empty string, not null.
                contentType = Regex.Match(responseValue, "Content-Type: (?<1>[^;]*);")
                    .Groups[1]
                    .Value;
            }
            return contentType;
        }

        public static string Base64StringFromBase64Result(string responseValue)
        {
            var base64StartPosition = responseValue.IndexOf(BASE64_START_STRING);
            if (base64StartPosition >= 0 && responseValue.Length > base64StartPosition + BASE64_START_STRING.Length + 2)
            {
                // Skips the marker and the one separator after it, such as the comma in "base64,";
                // Trim drops surrounding whitespace and line breaks.
                var subString = responseValue.Substring(base64StartPosition + BASE64_START_STRING.Length + 1);
                return subString.Trim();
            }
            return null;
        }

        public static byte[] FileBytesFromBase64Result(string responseValue)
        {
            byte[] fileBytes = null;
            var base64StartPosition = responseValue.IndexOf(BASE64_START_STRING);
            if (base64StartPosition >= 0 && responseValue.Length > base64StartPosition + BASE64_START_STRING.Length + 2)
            {
                var subString = responseValue.Substring(base64StartPosition + BASE64_START_STRING.Length + 1);
                var base64String = subString.Trim();
                try
                {
                    // Text that is not valid Base64 gives null, the same result as a missing
                    // marker.
                    fileBytes = Convert.FromBase64String(base64String);
                }
                catch (FormatException)
                {
                    return null;
                }
            }
            return fileBytes;
        }

        /// <summary>
        /// Splits on characters the platform forbids in file names, plus space, plus, comma, dot
        /// and semicolon, and joins with "_", so "a b.c" becomes "a_b_c". Null or whitespace input
        /// is returned unchanged.
        /// </summary>
        public static string SafeForFilename(string filename)
        {
            return string.IsNullOrWhiteSpace(filename)
                ? filename
                : string.Join("_", filename.Split(Path.GetInvalidFileNameChars()
                    .Concat(new[] { ' ', '+', ',', '.', ';' })
                    .ToArray()));
        }

        /// <summary>
        /// Each replaced character becomes one underscore, so the cleaned text is as long as the
        /// input and cutting at Math.Min(filename.Length, maxLength) stays in range.
        /// </summary>
        public static string SafeForFilename(string filename, int maxLength)
        {
            return SafeForFilename(filename)
                .Substring(0, Math.Min(filename.Length, maxLength));
        }

        /// <summary>
        /// Replaces only the characters the platform forbids in file names and keeps dots and
        /// spaces, so an extension can still be split off afterwards.
        /// </summary>
        public static string GetWithoutDotnetInvalidFileChars(string filename)
        {
            return string.IsNullOrWhiteSpace(filename)
                ? filename
                : string.Join("_", filename.Split(Path.GetInvalidFileNameChars())); ;
        }
    }
}
