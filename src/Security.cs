using System;
using System.Security.Cryptography;
using System.Text;

namespace Snippets
{
    #region Security

    /// <summary>
    /// Encrypts the user and password fields of the server data files.
    /// </summary>
    public class Security
    {
        #region Fields

        // No caller hands in a key, so the class holds its own AES key and IV.
        private static readonly byte[] key = Encoding.ASCII.GetBytes("key of the server data files 256");
        private static readonly byte[] iv = Encoding.ASCII.GetBytes("server data IV16");

        #endregion

        #region Methods

        #region Encrypt

        /// <summary>
        /// Encrypt a text.
        /// </summary>
        /// <param name="text">plain text</param>
        /// <returns>the encrypted text in Base64, which holds no comma or line break</returns>
        public string Encrypt(string text)
        {
            return Convert.ToBase64String(Transform(true, Encoding.UTF8.GetBytes(text)));
        }

        #endregion

        #region Decrypt

        /// <summary>
        /// Decrypt a text written by Encrypt. Any other text throws.
        /// </summary>
        /// <param name="text">encrypted text in Base64</param>
        /// <returns>the plain text</returns>
        public string Decrypt(string text)
        {
            return Encoding.UTF8.GetString(Transform(false, Convert.FromBase64String(text)));
        }

        #endregion

        #region Transform

        /// <summary>
        /// Run the data through AES with the class's key.
        /// </summary>
        /// <param name="encrypt">true to encrypt, false to decrypt</param>
        /// <param name="data">the bytes to transform</param>
        /// <returns>the transformed bytes</returns>
        private static byte[] Transform(bool encrypt, byte[] data)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor(key, iv) : aes.CreateDecryptor(key, iv))
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        #endregion

        #endregion
    }

    #endregion
}
