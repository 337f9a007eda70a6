/*
 * Converts strings to Base64 text by DES-encrypting their UTF-8 bytes, and converts them back.
 * Both methods rebuild the shared static key from the first eight characters of sKey and use the
 * same fixed IV. Text therefore decrypts only with the same sKey. Any failure yields an empty
 * string instead of an exception.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace VelneRio.Planner.Presenter
{
    /// <summary>
    /// Encryption
    /// </summary>
    public static class Encryption
    {
        /// <summary>
        /// Key
        /// </summary>
        static byte[] key = { };

        /// <summary>
        /// Initialization vector
        /// </summary>
        static byte[] IV = { 38, 55, 206, 48, 28, 64, 20, 16 };

        /// <summary>
        /// String key
        /// </summary>
        static string sKey = "KEY_HERE";

        /// <summary>
        /// Encrypt string
        /// </summary>
        /// <param name="text">Text</param>
        /// <returns>Encrypted string</returns>
        public static string EncryptString(string text)
        {
            try
            {
                // DES needs an 8-byte key. Eight characters give eight bytes only if each one
                // encodes as a single UTF-8 byte. Otherwise the encryptor throws, and the catch
                // returns an empty string.
                key = System.Text.Encoding.UTF8.GetBytes(sKey.Substring(0, 8));
                var des = new DESCryptoServiceProvider();
                var inputByteArray = Encoding.UTF8.GetBytes(text);
                var ms = new MemoryStream();
                var cs = new CryptoStream(ms, des.CreateEncryptor(key, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // Pads and writes the last block. Without this, ms would lack the final partial
                // block.
                cs.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Decrypt string
        /// </summary>
        /// <param name="text">Text</param>
        /// <returns>Decrypted string</returns>
        public static string DecryptString(string text)
        {
            try
            {
                key = System.Text.Encoding.UTF8.GetBytes(sKey.Substring(0, 8));
                var des = new DESCryptoServiceProvider();
                // Malformed Base64 throws here and leads to an empty result, as does a padding
                // error at FlushFinalBlock.
                var inputByteArray = Convert.FromBase64String(text);
                var ms = new MemoryStream();
                var cs = new CryptoStream(ms, des.CreateDecryptor(key, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return Encoding.UTF8.GetString(ms.ToArray());
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
