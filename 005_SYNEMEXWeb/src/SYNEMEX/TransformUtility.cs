using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SYNEMEX
{
    /// <summary>
    /// Reversible encryption of stored secrets (membership passwords and answers): AES-256 in CBC
    /// mode, key and IV derived from the "PasswordEncryptionKey" application setting. The same input
    /// always gives the same output, as the membership provider checks a password by encrypting it
    /// (with the user's salt in front) and comparing with the stored value; values written with one
    /// key are read back only with the same key.
    /// </summary>
    public static class TransformUtility
    {
        public const string EncryptionKeySetting = "PasswordEncryptionKey";

        // Fixed salt of the key derivation; the secret is the setting.
        private static readonly byte[] KeySalt = Encoding.ASCII.GetBytes("SYNEMEX.TransformUtility");

        private static Aes CreateAes()
        {
            string secret = ConfigurationManager.AppSettings[EncryptionKeySetting];
            if (string.IsNullOrEmpty(secret))
            {
                throw new ConfigurationErrorsException(string.Format("The application setting '{0}' holding the encryption key is not set", EncryptionKeySetting));
            }
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(secret, KeySalt, 10000))
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            return aes;
        }

        public static byte[] EncryptData(byte[] data)
        {
            using (Aes aes = CreateAes())
            {
                return Transform(aes.CreateEncryptor(), data);
            }
        }

        public static byte[] DecryptData(byte[] data)
        {
            using (Aes aes = CreateAes())
            {
                return Transform(aes.CreateDecryptor(), data);
            }
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] data)
        {
            using (transform)
            using (MemoryStream output = new MemoryStream())
            {
                using (CryptoStream crypto = new CryptoStream(output, transform, CryptoStreamMode.Write))
                {
                    crypto.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }
    }
}
