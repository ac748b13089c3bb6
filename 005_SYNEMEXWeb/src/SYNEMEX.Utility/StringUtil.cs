using System;
using System.Security.Cryptography;
using System.Text;

namespace SYNEMEX.Utility
{
    public static class StringUtil
    {
        private const string RandomCharacters = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789";

        /// <summary>
        /// Letters and digits from a cryptographic random source (used for passwords).
        /// </summary>
        public static string RandomString(int length)
        {
            StringBuilder sb = new StringBuilder(length);
            byte[] buffer = new byte[4];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < length; i++)
                {
                    random.GetBytes(buffer);
                    sb.Append(RandomCharacters[(int)(BitConverter.ToUInt32(buffer, 0) % RandomCharacters.Length)]);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The text repeated count times; empty for a count of zero or less.
        /// </summary>
        public static string Multiply(string text, int count)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                sb.Append(text);
            }
            return sb.ToString();
        }
    }
}
