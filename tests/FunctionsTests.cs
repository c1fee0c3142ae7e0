/*
 * These tests drive Functions.Encrypt and Decrypt only through the static Globals fields: a helper
 * loads Key, Iterations and Salt from the config and writes a small text file, Encrypt writes
 * FilePath plus ".efe", and FilePath is then pointed at that ".efe" file before Decrypt is
 * expected to write the original path again.
 */
using System;
using System.IO;
using HazardEdit.Xml;
using Xunit;

namespace EasyFileEncryptor
{
    public class FunctionsTests
    {
        private static byte[] LoadConfigAndWriteFile(string name)
        {
            XmlManager xmlm = new XmlManager(Globals.MyConfig);
            Globals.Key = xmlm.GetString("Key");
            Globals.Iterations = xmlm.GetInt("Iterations");
            Globals.Salt = xmlm.GetString("Salt");
            Globals.FilePath = Globals.MyLocation + name;
            File.WriteAllText(Globals.FilePath, "first line\nsecond line\nthird line\n");
            return File.ReadAllBytes(Globals.FilePath);
        }

        [Fact]
        public void EncryptThenDecryptGivesTheFileBack()
        {
            byte[] plain = LoadConfigAndWriteFile("notes.txt");
            string original = Globals.FilePath;
            Functions.Encrypt();
            Assert.NotEqual(plain, File.ReadAllBytes(original + ".efe"));
            // Deleting the plain file first means the later read can only succeed if Decrypt
            // recreated it.
            File.Delete(original);

            Globals.FilePath = original + ".efe";
            Functions.Decrypt();
            Assert.Equal(plain, File.ReadAllBytes(original));
        }

        [Fact]
        public void AnotherKeyDoesNotDecrypt()
        {
            byte[] plain = LoadConfigAndWriteFile("secret.txt");
            string original = Globals.FilePath;
            Functions.Encrypt();
            File.Delete(original);

            // This keeps the key length but swaps its first seven characters, so "abcdefghij"
            // becomes "anotherhij"; a key shorter than seven characters makes Substring throw.
            Globals.Key = "another" + Globals.Key.Substring(7);
            Globals.FilePath = original + ".efe";
            Exception error = Record.Exception(() => Functions.Decrypt());
            // The short-circuit reads the output only when Decrypt did not throw.
            Assert.True(error != null || !File.ReadAllBytes(original).AsSpan().SequenceEqual(plain));
        }
    }
}
