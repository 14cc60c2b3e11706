// Stand-in for the payment gateway's encryption helper: AES with a key made from the working
// key, the cipher text written as hex, so that what Encrypt gives, Decrypt with the same key reads.
using System;
using System.Security.Cryptography;
using System.Text;

namespace CCA.Util
{
    public class CCACrypto
    {
        public string Encrypt(string plainText, string workingKey)
        {
            using (Aes aes = CreateAes(workingKey))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(plainText);
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                return BitConverter.ToString(cipher).Replace("-", "").ToLowerInvariant();
            }
        }

        public string Decrypt(string encryptedText, string workingKey)
        {
            byte[] cipher = new byte[encryptedText.Length / 2];
            for (int i = 0; i < cipher.Length; i++)
            {
                cipher[i] = Convert.ToByte(encryptedText.Substring(i * 2, 2), 16);
            }
            using (Aes aes = CreateAes(workingKey))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes CreateAes(string workingKey)
        {
            Aes aes = Aes.Create();
            using (MD5 md5 = MD5.Create())
            {
                aes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(workingKey));
            }
            aes.IV = new byte[16];
            return aes;
        }
    }
}
