/*
 * Checks that AutoNumberToStringConverter fills a string property from a JSON number, string or
 * boolean, with true read as "True".
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Synemex.Forms.Domain.Converters;
using Xunit;

namespace Backend.Tests.Forms;

public class AutoNumberToStringConverterTests
{
    private class Holder
    {
        [JsonConverter(typeof(AutoNumberToStringConverter))]
        public string Value { get; set; }
    }

    [Theory]
    [InlineData("{\"Value\":12}", "12")]
    [InlineData("{\"Value\":\"abc\"}", "abc")]
    [InlineData("{\"Value\":true}", "True")]
    public void ReadsNumbersStringsAndOtherTokensAsText(string json, string expected)
    {
        Assert.Equal(expected, JsonSerializer.Deserialize<Holder>(json).Value);
    }
}
