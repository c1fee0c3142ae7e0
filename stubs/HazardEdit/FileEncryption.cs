// Stand-in for the HazardEdit library's FileEncryption, which can't be had: AES over a file, keyed from a password.
using System.IO;
using System.Security.Cryptography;

namespace HazardEdit
{
    public static class FileEncryption
    {
        public static void EncryptFile(string inputFile, string outputFile, string password, byte[] salt, int iterations)
        {
            using (Aes aes = CreateAes(password, salt, iterations))
            {
                Transform(inputFile, outputFile, aes.CreateEncryptor());
            }
        }

        public static void DecryptFile(string inputFile, string outputFile, string password, byte[] salt, int iterations)
        {
            using (Aes aes = CreateAes(password, salt, iterations))
            {
                Transform(inputFile, outputFile, aes.CreateDecryptor());
            }
        }

        private static Aes CreateAes(string password, byte[] salt, int iterations)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(password, salt, iterations, HashAlgorithmName.SHA256))
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            return aes;
        }

        private static void Transform(string inputFile, string outputFile, ICryptoTransform transform)
        {
            using (FileStream input = File.OpenRead(inputFile))
            using (FileStream output = File.Create(outputFile))
            using (CryptoStream crypto = new CryptoStream(output, transform, CryptoStreamMode.Write))
            {
                input.CopyTo(crypto);
            }
        }
    }
}
