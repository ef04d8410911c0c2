/*
 * Encrypts text with Triple DES in ECB mode, using the MD5 hash of the key string as the cipher
 * key, and returns Base64 text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace GAMENET3
{
    public class SSTCryptographer
    {
        // رمزنگاری متقارن با کلید: متن رمز شده به صورت Base64
        public static string Encrypt(string text, string key)
        {
            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                // MD5 always yields 16 bytes, a valid Triple DES key length, so a key string of
                // any length works.
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                des.Mode = CipherMode.ECB;
                byte[] data = Encoding.UTF8.GetBytes(text);
                // With the default padding, the encrypted bytes are a multiple of 8 long before
                // Base64 encoding.
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
