/*
 * Hands the shared Globals path, key, salt and iteration count to the HazardEdit file encryption
 * calls.
 */
using System.Text;

namespace EasyFileEncryptor
{
    internal class Functions
    {
        public static byte[] ConvertToBytes(string s)
        {
            // ASCII encoding gives one byte per character, and any non-ASCII character becomes
            // '?'.
            return Encoding.ASCII.GetBytes(s);
        }

        public static void Encrypt()
        {
            HazardEdit.FileEncryption.EncryptFile(Globals.FilePath, Globals.FilePath + ".efe", Globals.Key, ConvertToBytes(Globals.Salt), Globals.Iterations);
        }

        public static void Decrypt()
        {
            // The output path drops the last four characters, undoing the ".efe" that Encrypt
            // appends.
            HazardEdit.FileEncryption.DecryptFile(Globals.FilePath, Globals.FilePath.Substring(0, Globals.FilePath.Length - 4), Globals.Key, ConvertToBytes(Globals.Salt), Globals.Iterations);
        }
    }
}
