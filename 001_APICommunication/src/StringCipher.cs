using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace APICommunication
{
    /// <summary>
    /// Encrypts the lines of the storage files (clients.dat, machines.dat, clientHuman.dat) with a
    /// passcode: AES with a key derived from the passcode and a random salt. The result is Base64 of
    /// salt, IV and cipher text. Decrypt throws on text that is not such a line or was made with
    /// another passcode.
    /// </summary>
    public static class StringCipher
    {
        private const int SaltSize = 16;
        private const int Iterations = 1000;

        public static string Encrypt(string plainText, string passPhrase)
        {
            byte[] salt = new byte[SaltSize];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            using (Aes aes = CreateAes(passPhrase, salt))
            {
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(salt, 0, salt.Length);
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
            if (all.Length < SaltSize + 32)
                throw new CryptographicException("Not an encrypted text");
            byte[] salt = new byte[SaltSize];
            Array.Copy(all, salt, SaltSize);
            using (Aes aes = CreateAes(passPhrase, salt))
            {
                byte[] iv = new byte[16];
                Array.Copy(all, SaltSize, iv, 0, 16);
                aes.IV = iv;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    byte[] plain = dec.TransformFinalBlock(all, SaltSize + 16, all.Length - SaltSize - 16);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes(string passPhrase, byte[] salt)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(passPhrase, salt, Iterations))
            {
                aes.Key = kdf.GetBytes(32);
            }
            return aes;
        }
    }
}
