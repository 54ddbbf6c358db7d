/*
 * String helpers for the licensing code: AES encryption with a key and IV derived from a
 * passphrase, returned as Base64, and MD5 hex digests.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace GeneralCertify.Helpers
{
    public static class EncryptDecrypt
    {
        // Key and IV come from the key string: the same input gives the same output
        public static string Encrypt(string text, string key)
        {
            var keyBytes = Encoding.UTF8.GetBytes(key);
            var data = Encoding.UTF8.GetBytes(text);
            using (var aes = Aes.Create())
            {
                // SHA-256 gives 32 bytes, which selects AES-256, and MD5 gives 16 bytes, which is
                // the AES block size the IV needs.
                aes.Key = SHA256.Create().ComputeHash(keyBytes);
                aes.IV = MD5.Create().ComputeHash(keyBytes);
                using (var encryptor = aes.CreateEncryptor())
                {
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }

        public static string Calculate32Hash(string text)
        {
            var hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text));
            // BitConverter writes upper-case byte pairs joined by dashes, so removing the dashes
            // leaves 32 hex characters.
            return BitConverter.ToString(hash).Replace("-", "");
        }

        public static string Calculate16Hash(string text)
        {
            // Keeps characters 8 through 23, the middle half of the digest, so the result is
            // always 16 characters long.
            return Calculate32Hash(text).Substring(8, 16);
        }
    }
}
