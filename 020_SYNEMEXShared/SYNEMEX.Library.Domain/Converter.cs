using System.IO;

namespace SYNEMEX.Library.Domain
{
    /// <summary>
    /// Conversions between data forms.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// The stream's whole content, read from its start when it can seek.
        /// </summary>
        public static byte[] ConvertToByteArray(Stream stream)
        {
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
