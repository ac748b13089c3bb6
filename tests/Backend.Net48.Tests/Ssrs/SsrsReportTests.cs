/*
 * Tests SsrsReport with its store and its report server swapped out. RecordingSsrsDao is
 * registered in IoC under a fixed key for each test and records every write in order.
 * StandInServer is an xUnit class fixture shared by the tests in this class. Publish uploads a
 * small report definition to it over the ReportingService2010 SOAP client. The tests cover the
 * create-then-update-then-delete order, read-only stores refusing writes, the render type
 * mappings, cached parameters that are written back, and rendering with and without parameter
 * overrides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using SYNEMEX.Library.Base;
using SYNEMEX.Library.Domain;
using SYNEMEX.SSRS.Domain;
using SYNEMEX.SSRS.Domain.DataContracts;
using ReportingService2010 = SYNEMEX.SSRS.Domain.ReportingService2010;
using Xunit;

namespace Backend.Net48.Tests.Ssrs
{
    /// <summary>
    /// Tests in the IoC collection run one at a time, since they change shared IoC registrations.
    /// </summary>
    [Collection("IoC")]
    public class SsrsReportTests : IDisposable, IClassFixture<StandInServer>
    {
        /// <summary>
        /// A report store in memory that records the writes it is asked for.
        /// </summary>
        public class RecordingSsrsDao : ISsrsDao
        {
            /// <summary>
            /// Tests that expect writes leave this at the enum's default; the read-only tests set
            /// ReadOnly.
            /// </summary>
            public AccessLevelType AccessLevel { get; set; }
            /// <summary>
            /// A new empty list on every read.
            /// </summary>
            public List<string> EditableProperties => new List<string>();
            public List<string> Calls { get; } = new List<string>();
            /// <summary>
            /// The Guid returned here becomes report.Id, which the later Update and Delete entries
            /// carry.
            /// </summary>
            public Guid Create(SsrsReport report) { Calls.Add("Create"); return Guid.NewGuid(); }
            public void Update(SsrsReport report) { Calls.Add("Update " + report.Id); }
            public void Delete(Guid id) { Calls.Add("Delete " + id); }
            public void DeleteAll() { Calls.Add("DeleteAll"); }
            /// <summary>
            /// Reads throw, so a test that makes the report read from the store fails at once.
            /// </summary>
            public SsrsReport GetById(Guid id) { throw new NotSupportedException(); }
            public SsrsReport GetByReportType(string reportType) { throw new NotSupportedException(); }
            public List<SsrsReport> GetAll(bool includeNotVisible) { throw new NotSupportedException(); }
            public List<SsrsReport> GetByReportServer(SsrsServer server) { throw new NotSupportedException(); }
            public SsrsServer GetServerById(Guid id) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// The key names this test's registration. It is removed before adding, in case a previous
        /// registration is still there, and again in Dispose.
        /// </summary>
        private const string Key = "ssrs-tests";
        private readonly RecordingSsrsDao _dao;
        private readonly StandInServer _server;

        public SsrsReportTests(StandInServer server)
        {
            _server = server;
            IoC.RemoveService(Key);
            IoC.AddService<ISsrsDao, RecordingSsrsDao>(Key);
            // The assertions read this instance's Calls, so they rely on SsrsReport resolving this
            // same instance.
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

            // The first Save creates the record and the second updates it by the id Create
            // returned.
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
            // With a read-only store, Save, DeleteAll and Delete make no calls, and the report
            // never gets an id.
            SsrsReport.DeleteAll();
            report.Delete();

            Assert.Null(report.Id);
            Assert.Empty(_dao.Calls);
        }

        [Fact]
        public void ReadOnlyStoreKeepsASavedReport()
        {
            var report = new SsrsReport { Name = "Attendance", ReportType = "Attendance" };
            report.Save();
            _dao.AccessLevel = AccessLevelType.ReadOnly;

            // Once the store is read-only, Delete is ignored, even for a report that was already
            // saved.
            report.Delete();

            Assert.Equal(new[] { "Create" }, _dao.Calls);
        }

        [Theory]
        [InlineData(SsrsReport.ReportRenderType.PDF, "pdf", "application/pdf")]
        [InlineData(SsrsReport.ReportRenderType.NULL, "", "")]
        public void RenderTypesMapToExtensionAndMimeType(SsrsReport.ReportRenderType type, string extension, string mimeType)
        {
            Assert.Equal(extension, SsrsReport.RenderTypeToFileExtension(type));
            Assert.Equal(mimeType, SsrsReport.RenderTypeToMimeType(type));
        }

        /// <summary>
        /// Publishes a report that declares the given parameter (RDL) to the stand-in, as the
        /// report's author would.
        /// </summary>
        private SsrsServer Publish(string folder, string name, string parameter)
        {
            var server = new SsrsServer { Url = _server.Url, Folder = folder };
            // Opens a SOAP client at the server URL plus /ReportService2010.asmx; using disposes
            // it after the upload.
            using (var client = new ReportingService2010.ReportingService2010SoapClient(new BasicHttpBinding(), new EndpointAddress(server.Url + "/ReportService2010.asmx")))
            {
                ReportingService2010.CatalogItem item;
                ReportingService2010.Warning[] warnings;
                // Uploads a report item named name into folder, overwriting any existing one. The
                // definition is the UTF-8 bytes of a minimal report that declares only the given
                // parameter.
                client.CreateCatalogItem(null, "Report", name, folder, true, Encoding.UTF8.GetBytes("<Report><ReportParameters>" + parameter + "</ReportParameters></Report>"), null, out item, out warnings);
            }
            return server;
        }

        [Fact]
        public void ParametersAreReadFromTheServerOnceAndWrittenBack()
        {
            // The folder ends in a slash. The default is stored in ISO form and must come back as
            // "1/05/2026 09:30:00 AM".
            var server = Publish("/Reports/", "Attendance", "<ReportParameter Name=\"From\"><DataType>DateTime</DataType><Prompt>From</Prompt>" +
                "<DefaultValue><Values><Value>2026-01-05T09:30:00</Value></Values></DefaultValue></ReportParameter>");
            var report = new SsrsReport { ReportType = "Attendance", SsrsServer = server };

            var first = report.Parameters;
            // Parameters is read from the server once and cached, so a second read returns the
            // same list.
            Assert.Same(first, report.Parameters);
            Assert.Equal("From", first.Single().Name);
            Assert.Equal("1/05/2026 09:30:00 AM", first.Single().DefaultValues[0]);

            first.Single().DefaultValues[0] = "2/01/2026 10:00:00 AM";
            report.UpdateParameters();

            // A fresh report reads the server again and sees the value UpdateParameters wrote
            // back.
            Assert.Equal("2/01/2026 10:00:00 AM", new SsrsReport { ReportType = "Attendance", SsrsServer = server }.Parameters.Single().DefaultValues[0]);
        }

        [Fact]
        public async Task ExecuteRendersThroughUrlAccess()
        {
            // This folder has no trailing slash; the PDF below shows the path joined as
            // /Reports/Attendance by group.
            var server = Publish("/Reports", "Attendance by group", "<ReportParameter Name=\"Group\"><DataType>String</DataType><Prompt>Group</Prompt>" +
                "<DefaultValue><Values><Value>North</Value></Values></DefaultValue></ReportParameter>");
            var report = new SsrsReport { ReportType = "Attendance by group", SsrsServer = server };

            // The override value A&B must reach the report unchanged, as the expected CSV shows,
            // not split at the ampersand.
            byte[] csv = report.Execute(SsrsReport.ReportRenderType.CSV, new Dictionary<string, string> { { "Group", "A&B" } });
            // Without overrides the PDF uses the published default, North.
            byte[] pdf = await report.ExecuteAsync(SsrsReport.ReportRenderType.PDF);

            Assert.Equal("Parameter,Value\r\nGroup,A&B\r\n", Encoding.UTF8.GetString(csv));
            Assert.Contains("(/Reports/Attendance by group) Tj T* (Group: North) Tj", Encoding.ASCII.GetString(pdf));
        }
    }
}
