using System;
using System.Text;
using System.Security.Cryptography;

namespace Writer
{
    /// <summary>
    /// Triple DES as the firmware (.rom) files use it: ECB, PKCS7 padding, Base64 text.
    /// </summary>
    public static class Crypto
    {
        /// <summary>
        /// Decrypts Base64 text with a key made of the key string's ASCII bytes.
        /// </summary>
        public static string decrypt3des(string text, string key)
        {
            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            {
                des.Key = Encoding.ASCII.GetBytes(key);
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                byte[] data = Convert.FromBase64String(text);
                byte[] plain = des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
                return Encoding.ASCII.GetString(plain);
            }
        }
    }
}
