/*
 * Checks tenant selection against one in-memory settings object that holds two tenants. The header
 * tests put a DefaultHttpContext behind an HttpContextAccessor, so the provider reads request
 * headers with no server running. The repository tests pass FormTemplatePublishedEvent objects
 * straight to HandleFormPublishedEvent and look only at its true or false answer.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Synemex.Events.Core;
using Synemex.Events.Core.Timesheets;
using Synemex.Forms;
using Synemex.Forms.Epad.MyProgress;
using Synemex.Security.B2C;
using Xunit;

namespace Backend.Tests.Epad;

/// <summary>
/// Picking the MyProgress tenant database from settings, by the request's shortcode or referer
/// header, or by a published form's system URL (no database is opened).
/// </summary>
public class MyProgressTenantTests
{
    /// <summary>
    /// North has a plain connection string, an MP connection string and a reply URL with a path;
    /// south has only an MP string. Every expected value below is an MP string, so the plain
    /// ConnectionString is never the answer.
    /// </summary>
    private static readonly ApplicationSettingsProvider Settings = new(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
    {
        ["Tenants:0:ShortCode"] = "north",
        ["Tenants:0:ReplyUrl"] = "https://north.example.org/myprogress",
        ["Tenants:0:ConnectionString"] = "Database=North",
        ["Tenants:0:MPConnectionString"] = "Database=NorthMP",
        ["Tenants:1:ShortCode"] = "south",
        ["Tenants:1:ReplyUrl"] = "https://south.example.org/",
        ["Tenants:1:MPConnectionString"] = "Database=SouthMP"
    }).Build());

    /// <summary>
    /// A shortcode alone picks south, a referer under north's reply URL picks north, and no header
    /// at all gives null rather than any tenant.
    /// </summary>
    [Theory]
    [InlineData("south", null, "Database=SouthMP")]
    [InlineData(null, "https://north.example.org/myprogress/dashboard", "Database=NorthMP")]
    [InlineData(null, null, null)]
    public async Task TheRequestHeadersPickTheTenantDatabase(string shortcode, string referer, string expected)
    {
        var context = new DefaultHttpContext();
        // Headers are added only when given, so the last case has no header at all rather than an
        // empty one.
        if (shortcode != null) context.Request.Headers["shortcode"] = shortcode;
        if (referer != null) context.Request.Headers["referer"] = referer;
        var provider = new MyProgressConnectionStringProvider(new HttpContextAccessor { HttpContext = context }, Settings);

        Assert.Equal(expected, await provider.GetConnectionStringAsync());
    }

    /// <summary>
    /// No event, an event without a SystemUrl, and a SystemUrl that matches no tenant are each
    /// expected to give false.
    /// </summary>
    [Theory]
    [InlineData(false, null)]
    [InlineData(true, null)]
    [InlineData(true, "https://west.example.org/")]
    public async Task APublishedFormWithNoKnownTenantIsNotReferenced(bool hasEvent, string systemUrl)
    {
        var repository = new MyProgressReferenceRepository(Settings, NullLogger<MyProgressReferenceRepository>.Instance);
        var theEvent = hasEvent ? new FormTemplatePublishedEvent { Id = Guid.NewGuid().ToString(), SystemUrl = systemUrl } : null;

        Assert.False(await repository.HandleFormPublishedEvent(theEvent));
    }

    [Fact]
    public async Task ALargePublishedTemplateIsReadBackFromItsCompressedJson()
    {
        // A template over the compression threshold, packed the way the events pack their JSON.
        var packed = new TimeSheetSubmittedEvent();
        // The 100,000 characters put the JSON over the compression threshold, which the next
        // assert confirms. The packed text is then handed over as the template JSON with the
        // compressed flag set.
        packed.SetTimeSheetJsonHandlingCompression("{\"Padding\":\"" + new string('x', 100_000) + "\",\"Sections\":[]}");
        Assert.True(packed.IsTimeSheetJsonCompressed);
        var theEvent = new FormTemplatePublishedEvent
        {
            Id = Guid.NewGuid().ToString(),
            SystemUrl = "https://north.example.org/myprogress",
            FormTemplateJson = packed.TimeSheetJson,
            IsFormTemplateJsonCompressed = true
        };

        // True here means the URL matched north and the packed template was read back.
        Assert.True(await new MyProgressReferenceRepository(Settings, NullLogger<MyProgressReferenceRepository>.Instance).HandleFormPublishedEvent(theEvent));
    }
}
