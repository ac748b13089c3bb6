using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SYNEMEX.Utility
{
    public static class SecurityUtil
    {
        /// <summary>
        /// Lower-case hex MD5 of the whole stream. A seekable stream is hashed from its start and
        /// left where it was, so the caller can still read it.
        /// </summary>
        public static string GetMD5FileHash(Stream stream)
        {
            long position = stream.CanSeek ? stream.Position : 0;
            if (stream.CanSeek)
            {
                stream.Seek(0, SeekOrigin.Begin);
            }
            byte[] hash;
            using (MD5 md5 = MD5.Create())
            {
                hash = md5.ComputeHash(stream);
            }
            if (stream.CanSeek)
            {
                stream.Seek(position, SeekOrigin.Begin);
            }
            StringBuilder sb = new StringBuilder(hash.Length * 2);
            foreach (byte b in hash)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
