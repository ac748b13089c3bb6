/*
 * Builds the certificate's text lines from the learner and the structure's settings, then writes
 * them by hand as a minimal PDF. The PDF has one content stream of centred text lines, five
 * numbered objects and a cross-reference table of their byte offsets. Create fills the fixed
 * lines, while Authoriser, RewardUnits and AccreditationText are read only when RenderPdf runs, so
 * set them before rendering. RenderPdf returns bytes, which Structure stores as a resource;
 * CreatePdf instead writes them to the current HTTP response.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using SYNEMEX.JALNEBEX.Users.Domain;

namespace SYNEMEX.JALNEBEX.VLE.Domain
{
    /// <summary>
    /// A learner's certificate for a piece of learning, made as a one-page PDF (A4 landscape) of
    /// text lines: the learner, the learning, the date and the texts chosen for the structure.
    /// The images named (background, accreditation logo, signature) are not drawn.
    /// </summary>
    public class Certificate
    {
        /// <summary>
        /// Lines fixed by Create, top to bottom. RenderPdf copies them, so rendering twice gives
        /// the same page.
        /// </summary>
        private readonly List<string> _lines = new List<string>();

        public string AccreditationLogo { get; set; }
        public string AccreditationText { get; set; }
        public string Authoriser { get; set; }
        public string SignatureImage { get; set; }
        public string RewardUnits { get; set; }
        private string _backgroundPath;
        private bool _showAccreditation;

        public static Certificate Create(User user, Structure structure, string name, string certificateText, DateTime date,
            bool showStudentNumber, bool showOrgName, bool accreditationCheck, string accreditationText,
            bool thisIsToCertifyCheck, string thisIsToCertifyText, string backgroundPath)
        {
            var certificate = new Certificate { _backgroundPath = backgroundPath, AccreditationText = accreditationText, _showAccreditation = accreditationCheck };
            // The heading line is added only when the check is on; an empty text falls back to the
            // default wording.
            if (thisIsToCertifyCheck) certificate._lines.Add(string.IsNullOrEmpty(thisIsToCertifyText) ? "This is to certify that" : thisIsToCertifyText);
            certificate._lines.Add(user.FullName);
            // Property returns an empty string for a missing value, so the line is still added and
            // leaves a blank gap on the page.
            if (showStudentNumber) certificate._lines.Add(Property(user, "ProfessionalNumber"));
            if (showOrgName) certificate._lines.Add(Property(user, "OrganisationName"));
            certificate._lines.Add(string.IsNullOrEmpty(certificateText) ? "Successfully completed the e-learning course" : certificateText);
            certificate._lines.Add(name);
            // Invariant culture keeps the month name in English whatever the server's culture.
            certificate._lines.Add(date.ToString("d MMMM yyyy", CultureInfo.InvariantCulture));
            return certificate;
        }

        /// <summary>
        /// Sends the certificate to the browser as a PDF download and ends the response.
        /// </summary>
        public void CreatePdf()
        {
            // Needs a current HTTP request. Response.End stops the request after the write, so
            // nothing after this call runs.
            var response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = "application/pdf";
            response.AppendHeader("content-disposition", "attachment; filename=certificate.pdf");
            response.BinaryWrite(RenderPdf());
            response.End();
        }

        /// <summary>
        /// The certificate as PDF bytes.
        /// </summary>
        internal byte[] RenderPdf()
        {
            var lines = new List<string>(_lines);
            // Accreditation text shows only when accreditationCheck was set in Create and the text
            // is not empty.
            if (_showAccreditation && !string.IsNullOrEmpty(AccreditationText)) lines.Add(AccreditationText);
            if (!string.IsNullOrEmpty(RewardUnits)) lines.Add(RewardUnits + " units");
            if (!string.IsNullOrEmpty(Authoriser)) lines.Add(Authoriser);

            var content = new StringBuilder("BT /F1 22 Tf\n");
            // The page is 842 by 595 points. Lines start at y 470 and step down 45, so a tenth
            // line sits at 65 and a twelfth at -25, below the page.
            var y = 470;
            foreach (var line in lines)
            {
                var text = line ?? string.Empty;
                // Centred on the page, Helvetica taken as half a point-size wide a character.
                var x = Math.Max(40, (842 - text.Length * 11) / 2);
                // Tm sets an absolute text position for each line, and Tj draws the escaped
                // string.
                content.AppendFormat(CultureInfo.InvariantCulture, "1 0 0 1 {0} {1} Tm ({2}) Tj\n", x, y, Escape(text));
                y -= 45;
            }
            content.Append("ET");

            // Latin-1 maps every char to one byte, so the byte count is the /Length the stream
            // object declares. Decoding the bytes back gives a string that Write turns into the
            // same bytes.
            var latin1 = Encoding.GetEncoding(28591);
            var stream = latin1.GetBytes(content.ToString());
            // Objects are numbered 1 to 5 by array position. The references inside them (2 0 R to
            // 5 0 R) and the trailer's /Root 1 0 R rely on that order.
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + stream.Length + " >>\nstream\n" + latin1.GetString(stream) + "\nendstream"
            };
            using (var output = new MemoryStream())
            {
                var offsets = new List<long>();
                Write(output, "%PDF-1.4\n");
                for (var i = 0; i < objects.Length; i++)
                {
                    // Each object's byte offset is taken before it is written; the first is 9, the
                    // length of the header line.
                    offsets.Add(output.Length);
                    Write(output, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                // Start of the xref table, written after startxref.
                var xref = output.Length;
                // Entry 0 is the free-list head, so /Size is 6: the five objects plus it.
                var table = new StringBuilder("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
                // Every entry is exactly 20 bytes, e.g. "0000000009 00000 n \n", as the xref
                // format requires.
                offsets.ForEach(o => table.Append(o.ToString("D10")).Append(" 00000 n \n"));
                table.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                Write(output, table.ToString());
                return output.ToArray();
            }
        }

        private static void Write(Stream output, string text)
        {
            var bytes = Encoding.GetEncoding(28591).GetBytes(text);
            output.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Backslashes are doubled first, so the backslashes added before parentheses are not
        /// doubled again; "a(b)" becomes "a\(b\)".
        /// </summary>
        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }

        /// <summary>
        /// Empty string when the user has no Properties, no entry of that name, or a null value.
        /// </summary>
        private static string Property(User user, string name)
        {
            object value;
            return user.Properties != null && user.Properties.TryGetValue(name, out value) && value != null ? value.ToString() : string.Empty;
        }
    }
}
