using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace APICommunication
{
    /// <summary>
    /// Encrypts the lines of the storage files (clients.dat, machines.dat, clientHuman.dat) with a
    /// passcode: AES with the SHA-256 of the passcode as key and a random IV per line. The result is
    /// Base64 of IV and cipher text. Decrypt throws on text that is not such a line or was made with
    /// another passcode.
    /// </summary>
    public static class StringCipher
    {
        public static string Encrypt(string plainText, string passPhrase)
        {
            using (Aes aes = CreateAes(passPhrase))
            {
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string Decrypt(string cipherText, string passPhrase)
        {
            byte[] all = Convert.FromBase64String(cipherText);
            if (all.Length < 32)
                throw new CryptographicException("Not an encrypted text");
            using (Aes aes = CreateAes(passPhrase))
            {
                byte[] iv = new byte[16];
                Array.Copy(all, iv, 16);
                aes.IV = iv;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    byte[] plain = dec.TransformFinalBlock(all, 16, all.Length - 16);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes(string passPhrase)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(passPhrase));
            }
            return aes;
        }
    }
}
