using System.IO.Compression;
using System.Text;

namespace Synemex.Events.Core;

/// <summary>
/// Keeps a JSON payload small enough for a Service Bus message: text longer than Threshold
/// characters is stored gzip-compressed as base64, shorter text is stored as it is.
/// </summary>
internal static class CompressedJson
{
    internal const int Threshold = 64 * 1024;

    internal static (string Value, bool IsCompressed) Pack(string json)
    {
        if (json == null || json.Length <= Threshold)
        {
            return (json, false);
        }

        using var output = new MemoryStream();
        using (var gzip = new GZipStream(output, CompressionLevel.Optimal))
        {
            var bytes = Encoding.UTF8.GetBytes(json);
            gzip.Write(bytes, 0, bytes.Length);
        }

        return (Convert.ToBase64String(output.ToArray()), true);
    }

    internal static string Unpack(string value, bool isCompressed)
    {
        if (!isCompressed || value == null)
        {
            return value;
        }

        using var input = new MemoryStream(Convert.FromBase64String(value));
        using var gzip = new GZipStream(input, CompressionMode.Decompress);
        using var reader = new StreamReader(gzip, Encoding.UTF8);
        return reader.ReadToEnd();
    }
}
