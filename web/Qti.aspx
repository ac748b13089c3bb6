<%@ Page Language="C#" %>
<%@ Register TagPrefix="qti" Namespace="SYNEMEX.Qtiv2p1.WebControls" Assembly="SYNEMEX.Qtiv2p1.WebControls" %>
<%--
  Example page of the QTI controls (part 018): renders the sample QTI 2.1 package in qti-sample/
  (a test of three items), takes the answers on postback into the AssessmentResult kept in the
  session (under the key fileinresult.ashx reads: "AssessmentResult" + SessionKey) and shows the score.
--%>
<script runat="server">
    private const string SessionKey = "QtiSample";

    protected void Page_Init(object sender, EventArgs e)
    {
        var result = Session["AssessmentResult" + SessionKey] as SYNEMEX.Qtiv2p1.AssessmentResult;
        if (result == null || !IsPostBack)
        {
            result = new SYNEMEX.Qtiv2p1.AssessmentResult();
            Session["AssessmentResult" + SessionKey] = result;
        }
        renderer.ContentPackageStream = ZipFolder(Server.MapPath("~/qti-sample"));
        renderer.AssessmentResult = result;
    }

    protected void Submit_Click(object sender, EventArgs e)
    {
        renderer.SubmitButtonClicked(sender, e);
    }

    protected void Renderer_ResponseSubmitted(object sender, SYNEMEX.Qtiv2p1.WebControls.AssessmentResponseEventArgs e)
    {
        score.Text = string.Format("Score: {0} of {1}", renderer.CalculateTotalCandidateScore(null), renderer.CalculateTotalAssessmentScore(null));
    }

    // The package is kept unzipped in the site; it is zipped in memory for the renderer.
    private static System.IO.Stream ZipFolder(string folder)
    {
        var stream = new System.IO.MemoryStream();
        using (var zip = new SYNEMEX.Compression.Zip.ZipFile())
        {
            foreach (var file in System.IO.Directory.GetFiles(folder, "*.xml", System.IO.SearchOption.AllDirectories))
            {
                var name = file.Substring(folder.Length).TrimStart('/', '\\').Replace('\\', '/');
                zip.AddFileStream(name, null, new System.IO.MemoryStream(System.IO.File.ReadAllBytes(file)));
            }
            zip.Save(stream);
        }
        stream.Position = 0;
        return stream;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>QTI test</title>
</head>
<body>
    <form id="form1" runat="server">
        <qti:RenderAssessmentTest ID="renderer" runat="server" RenderingMode="Extend" ItemMode="Section" OnResponseSubmitted="Renderer_ResponseSubmitted" />
        <asp:Button ID="submit" runat="server" Text="Submit answers" OnClick="Submit_Click" />
        <p><asp:Label ID="score" runat="server" /></p>
    </form>
</body>
</html>
