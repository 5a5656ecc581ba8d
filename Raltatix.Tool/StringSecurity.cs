namespace Raltatix.Tool
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Reversible, deterministic encryption of the values the site stores encrypted (passwords,
    /// product keys, the safe's secrets, the register row): the same text always gives the same
    /// cipher text, so stored values can be compared encrypted.
    /// </summary>
    public class StringSecurity
    {
        private static readonly byte[] key;
        private static readonly byte[] iv;

        static StringSecurity()
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes("Raltatix.Tool.StringSecurity"));
                key = hash;
                iv = new byte[16];
                Array.Copy(hash, 8, iv, 0, 16);
            }
        }

        public static string EncryptString(string source)
        {
            if (string.IsNullOrEmpty(source))
                return "";
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(key, iv))
            {
                byte[] data = Encoding.UTF8.GetBytes(source);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string DecryptString(string source)
        {
            if (string.IsNullOrEmpty(source))
                return "";
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(key, iv))
            {
                byte[] data = Convert.FromBase64String(source);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
