using System.Text.Json;
using Synemex.Events.Core;
using Synemex.Events.Core.Timesheets;
using Xunit;

namespace Backend.Tests.Events;

/// <summary>
/// An event's JSON payload survives the trip through the bus, compressed or not.
/// </summary>
public class EventJsonCompressionTests
{
    private static string Payload(int items) =>
        JsonSerializer.Serialize(Enumerable.Range(0, items).Select(i => new { Id = Guid.NewGuid(), Activity = "Ward round " + i }));

    [Theory]
    [InlineData(2, false)]
    [InlineData(5000, true)]
    public void TimeSheetJsonRoundTrips(int items, bool expectCompressed)
    {
        var json = Payload(items);
        var sent = new TimeSheetSubmittedEvent { Deleted = true };
        sent.SetTimeSheetJsonHandlingCompression(json);

        var received = JsonSerializer.Deserialize<TimeSheetSubmittedEvent>(JsonSerializer.Serialize(sent));

        Assert.Equal(expectCompressed, received.IsTimeSheetJsonCompressed);
        Assert.Equal(expectCompressed, received.TimeSheetJson.Length < json.Length);
        Assert.Equal(json, received.GetTimeSheetJsonHandlingCompression());
        Assert.True(received.Deleted);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(5000)]
    public void FormTemplateJsonRoundTrips(int items)
    {
        var json = Payload(items);
        var sent = new FormTemplatePublishedEvent { Id = "template-1" };
        sent.SetFormTemplateJsonHandlingCompression(json);

        var received = JsonSerializer.Deserialize<FormTemplatePublishedEvent>(JsonSerializer.Serialize(sent));

        Assert.Equal(json, received.GetFormTemplateJsonHandlingCompression());
        Assert.Equal(sent.EventId, received.EventId);
    }
}
