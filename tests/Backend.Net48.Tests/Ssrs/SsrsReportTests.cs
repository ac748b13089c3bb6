using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using SYNEMEX.Library.Base;
using SYNEMEX.Library.Domain;
using SYNEMEX.SSRS.Domain;
using SYNEMEX.SSRS.Domain.DataContracts;
using Xunit;

namespace Backend.Net48.Tests.Ssrs
{
    [Collection("IoC")]
    public class SsrsReportTests : IDisposable
    {
        /// <summary>
        /// A report store in memory that records the writes it is asked for.
        /// </summary>
        public class RecordingSsrsDao : ISsrsDao
        {
            public AccessLevelType AccessLevel { get; set; }
            public List<string> EditableProperties => new List<string>();
            public List<string> Calls { get; } = new List<string>();
            public Guid Create(SsrsReport report) { Calls.Add("Create"); return Guid.NewGuid(); }
            public void Update(SsrsReport report) { Calls.Add("Update " + report.Id); }
            public void Delete(Guid id) { Calls.Add("Delete " + id); }
            public void DeleteAll() { Calls.Add("DeleteAll"); }
            public SsrsReport GetById(Guid id) { throw new NotSupportedException(); }
            public SsrsReport GetByReportType(string reportType) { throw new NotSupportedException(); }
            public List<SsrsReport> GetAll(bool includeNotVisible) { throw new NotSupportedException(); }
            public List<SsrsReport> GetByReportServer(SsrsServer server) { throw new NotSupportedException(); }
            public SsrsServer GetServerById(Guid id) { throw new NotSupportedException(); }
        }

        private const string Key = "ssrs-tests";
        private readonly RecordingSsrsDao _dao;

        public SsrsReportTests()
        {
            IoC.RemoveService(Key);
            IoC.AddService<ISsrsDao, RecordingSsrsDao>(Key);
            _dao = (RecordingSsrsDao)IoC.Resolve<ISsrsDao>();
        }

        public void Dispose()
        {
            IoC.RemoveService(Key);
        }

        [Fact]
        public void SaveCreatesOnceThenUpdatesAndDeleteRemovesTheRecord()
        {
            var report = new SsrsReport { Name = "Attendance", ReportType = "Attendance" };

            report.Save();
            report.Save();
            report.Delete();

            Assert.True(report.Id.HasValue);
            Assert.Equal(new[] { "Create", "Update " + report.Id, "Delete " + report.Id }, _dao.Calls);
        }

        [Fact]
        public void ReadOnlyStoreTakesNoWrites()
        {
            _dao.AccessLevel = AccessLevelType.ReadOnly;
            var report = new SsrsReport { Name = "Attendance", ReportType = "Attendance" };

            report.Save();
            SsrsReport.DeleteAll();
            report.Delete();

            Assert.Null(report.Id);
            Assert.Empty(_dao.Calls);
        }

        [Theory]
        [InlineData(SsrsReport.ReportRenderType.PDF, "pdf", "application/pdf")]
        [InlineData(SsrsReport.ReportRenderType.XML, "xml", "application/xml")]
        [InlineData(SsrsReport.ReportRenderType.IMAGE, "png", "image/png")]
        [InlineData(SsrsReport.ReportRenderType.CSV, "csv", "text/csv")]
        [InlineData(SsrsReport.ReportRenderType.HTML40, "html", "text/html")]
        [InlineData(SsrsReport.ReportRenderType.HTML32, "html", "text/html")]
        [InlineData(SsrsReport.ReportRenderType.MHTML, "mhtml", "multipart/related")]
        [InlineData(SsrsReport.ReportRenderType.EXCEL, "xls", "application/vnd.ms-excel")]
        [InlineData(SsrsReport.ReportRenderType.WORD, "doc", "application/msword")]
        [InlineData(SsrsReport.ReportRenderType.NULL, "", "")]
        public void RenderTypesMapToExtensionAndMimeType(SsrsReport.ReportRenderType type, string extension, string mimeType)
        {
            Assert.Equal(extension, SsrsReport.RenderTypeToFileExtension(type));
            Assert.Equal(mimeType, SsrsReport.RenderTypeToMimeType(type));
        }

        [Fact]
        public void ParametersAreReadFromTheServerOnceAndWrittenBack()
        {
            string reply = ReportServerDouble.SoapReply(
                "<GetItemParametersResponse xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2010/03/01/ReportServer\"><Parameters>" +
                "<ItemParameter><Name>From</Name><ParameterTypeName>DateTime</ParameterTypeName><Prompt>From</Prompt><PromptUser>true</PromptUser>" +
                "<DefaultValues><Value>1/05/2026 09:30:00 AM</Value></DefaultValues></ItemParameter></Parameters></GetItemParametersResponse>");
            using (var server = new ReportServerDouble("text/xml; charset=utf-8", reply))
            {
                var report = new SsrsReport { ReportType = "Attendance", SsrsServer = new SsrsServer { Url = server.Url, Folder = "/Reports/" } };

                var first = report.Parameters;
                Assert.Same(first, report.Parameters);
                Assert.Equal("From", first.Single().Name);
                Assert.Equal("1/05/2026 09:30:00 AM", first.Single().DefaultValues[0]);
                Assert.Contains("<ItemPath>/Reports/Attendance</ItemPath>", server.Requests.Single().Item3);

                first.Single().DefaultValues[0] = "2/01/2026 10:00:00 AM";
                report.UpdateParameters();

                Assert.Equal("\"http://schemas.microsoft.com/sqlserver/reporting/2010/03/01/ReportServer/SetItemParameters\"", server.Requests[1].Item1);
                Assert.Contains("<Name>From</Name>", server.Requests[1].Item3);
                Assert.Contains("<Value>2/01/2026 10:00:00 AM</Value>", server.Requests[1].Item3);
            }
        }

        [Fact]
        public async Task ExecuteRendersThroughUrlAccess()
        {
            using (var server = new ReportServerDouble("text/html", "<html>report</html>"))
            {
                var report = new SsrsReport { ReportType = "Attendance by group", SsrsServer = new SsrsServer { Url = server.Url, Folder = "/Reports" } };

                byte[] html = report.Execute(SsrsReport.ReportRenderType.HTML40, new Dictionary<string, string> { { "Group", "A&B" } });
                byte[] all = await report.ExecuteAsync(SsrsReport.ReportRenderType.NULL);

                Assert.Equal("<html>report</html>", Encoding.UTF8.GetString(html));
                Assert.Equal("?%2FReports%2FAttendance%20by%20group&rs:Command=Render&rs:Format=HTML4.0&Group=A%26B", server.Requests[0].Item2);
                Assert.Equal("?%2FReports%2FAttendance%20by%20group&rs:Command=Render", server.Requests[1].Item2);
            }
        }
    }
}
