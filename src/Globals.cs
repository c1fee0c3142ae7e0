/*
 * Holds process-wide state shared by Menu, Encryptor, Decryptor and Functions. The dialogs fill it
 * from config.xml and user input before Functions reads it.
 */
using System;

namespace EasyFileEncryptor
{
    /*
     *  Mode:
     *  0 = pre-run
     *  1 = encryption
     *  2 = decryption
     */
    internal class Globals
    {
        public static string FilePath;
        public static string FileName;
        public static string Key;
        public static int Iterations;
        public static string Salt;
        public static string MyLocation = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// BaseDirectory is joined with no separator, so this relies on it already ending in one.
        /// </summary>
        public static string MyConfig = $"{MyLocation}config.xml";
        public static int Mode = 0;

        public Globals()
        {

        }
    }
}
