/*
 * Encrypts a string into bytes and decrypts those bytes back into a string with RijndaelManaged,
 * using a key and IV that the caller supplies. Each method first checks its inputs, then chains a
 * MemoryStream, a CryptoStream and a text writer or reader, and closes them in a finally block in
 * reverse order of creation. DecryptFromAES reverses EncryptToAES only when it is given the same
 * key and IV, and both sides use the default text encoding of StreamWriter and StreamReader.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace EvveVex.Executive
{
    /// <summary>
    /// Helpers for encryption.
    /// </summary>
    public static class EncryptionHelper
    {
        /// <summary>
        /// Encrypts a <see cref="String"/> value using AES.
        /// </summary>
        /// <param name="plainText">The text to encrypt.</param>
        /// <param name="key">The encryption key.</param>
        /// <param name="iv">The RijndaelManaged algorithm initialisation vector.</param>
        /// <returns>The AES-ecnrypted contents of <paramref name="plainText"/>.</returns>
        public static byte[] EncryptToAES(string plainText, byte[] key, byte[] iv)
        {
            // An empty string is rejected the same way as null, and both throw
            // ArgumentNullException.
            if (plainText == null || plainText.Length <= 0)
            {
                throw new ArgumentNullException("plainText");
            }
            if(key == null || key.Length == 0)
            {
                throw new ArgumentNullException("key");
            }
            if(iv == null || iv.Length == 0)
            {
                throw new ArgumentNullException("iv");
            }
            // These are declared outside the try block so that the finally block can close
            // whatever was created before a failure.
            MemoryStream memoryStream = null;
            CryptoStream cryptoStream = null;
            StreamWriter streamWriter = null;
            RijndaelManaged rijndaelAlg = null;            
            try
            {
                rijndaelAlg = new RijndaelManaged();
                // Key and IV lengths must be sizes Rijndael accepts, and setting an invalid length
                // throws before any stream is created.
                rijndaelAlg.Key = key;
                rijndaelAlg.IV = iv;
                ICryptoTransform encryptor = rijndaelAlg.CreateEncryptor(rijndaelAlg.Key, rijndaelAlg.IV);
                memoryStream = new MemoryStream();
                cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
                streamWriter = new StreamWriter(cryptoStream);
                // Write only buffers the text, and the final padded block reaches memoryStream
                // only when the writer and the crypto stream are closed.
                streamWriter.Write(plainText);                
            }
            finally
            {
                // The writer is closed first so that it flushes into the crypto stream, which then
                // writes the final padded block; closing them in the other order would drop the
                // end of the ciphertext.
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }                
                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                }
                if (memoryStream != null)
                {
                    memoryStream.Close();
                }
                if(rijndaelAlg != null)
                {
                    rijndaelAlg.Clear();
                }
            }
            // ToArray still works on a closed MemoryStream, so the full ciphertext is read here,
            // after the finally block has completed it.
            return memoryStream.ToArray();
        }

        /// <summary>
        /// Decrypts an AES-encrypted array of bytes.
        /// </summary>
        /// <param name="cipherText">The encrypted contents to decrypt.</param>
        /// <param name="key">The encryption key.</param>
        /// <param name="iv">The RijndaelManaged algorithm initialisation vector.</param>
        /// <returns>The decryption result as a string.</returns>
        public static string DecryptFromAES(byte[] cipherText, byte[] key, byte[] iv)
        {
            if (cipherText == null || cipherText.Length == 0)
            {
                throw new ArgumentNullException("cipherText");
            }
            if (key == null || key.Length == 0)
            {
                throw new ArgumentNullException("key");
            }
            if (iv == null || iv.Length == 0)
            {
                throw new ArgumentNullException("iv");
            }
            MemoryStream memoryStream = null;
            CryptoStream cryptoStream = null;
            StreamReader streamReader = null;
            RijndaelManaged rijndaelAlg = null;
            string resolvedText=null;
            try
            {
                rijndaelAlg = new RijndaelManaged();
                rijndaelAlg.Key = key;
                rijndaelAlg.IV = iv;
                ICryptoTransform decryptor = rijndaelAlg.CreateDecryptor(rijndaelAlg.Key, rijndaelAlg.IV);
                // The cipher bytes are wrapped in a stream for reading and are decrypted while the
                // reader pulls from the CryptoStream.
                memoryStream = new MemoryStream(cipherText);
                cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
                streamReader = new StreamReader(cryptoStream);
                // A wrong key, a wrong IV or damaged data usually surfaces here as a
                // CryptographicException caused by invalid padding.
                resolvedText = streamReader.ReadToEnd();                
            }
            finally
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                if (cryptoStream != null)
                {
                    cryptoStream.Close();
                }
                if (memoryStream != null)
                {
                    memoryStream.Close();
                }
                if (rijndaelAlg != null)
                {
                    rijndaelAlg.Clear();
                }
            }
            return resolvedText;
        }
    }

}
