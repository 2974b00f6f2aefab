/*
 * Encrypts strings with DES and Base64 and reverses the process: text is taken as UTF-16 bytes,
 * and the UTF-16 bytes of the fixed key string serve as both the DES key and the IV. Decrypt can
 * only recover text produced by Encrypt with the same key string, and input that is not valid
 * Base64 makes Convert.FromBase64String throw.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace WP.GatherExpert
{
    public static class GEncString
    {
        public static string Encrypt(string str)
        {
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            byte[] key = System.Text.Encoding.Unicode.GetBytes(encryptKey);
            byte[] data = System.Text.Encoding.Unicode.GetBytes(str);
            MemoryStream MStream = new MemoryStream();
            CryptoStream CStream = new CryptoStream(MStream, DES.CreateEncryptor(key, key), CryptoStreamMode.Write);
            CStream.Write(data, 0, data.Length);
            CStream.FlushFinalBlock();
            return Convert.ToBase64String(MStream.ToArray());
        }

        public static string Decrypt(string str)
        {
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            byte[] key = System.Text.Encoding.Unicode.GetBytes(encryptKey);
            byte[] data = Convert.FromBase64String(str);
            MemoryStream MStream = new MemoryStream();
            CryptoStream CStream = new CryptoStream(MStream, DES.CreateDecryptor(key, key), CryptoStreamMode.Write);
            CStream.Write(data, 0, data.Length);
            CStream.FlushFinalBlock();
            return Encoding.Unicode.GetString(MStream.ToArray());
        }

        /// <summary>
        /// Changing this string makes earlier ciphertext undecryptable.
        /// </summary>
        static string encryptKey = "XXXX";
    }
}
