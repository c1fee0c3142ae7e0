/*
 * Decrypts one file with a key built from config.xml and a typed password, then ends the process.
 * The constructor loads the key, iteration count and salt into Globals and exits at once if that
 * fails. If Globals.FilePath was already set, the constructor also shows the file's name. Browse
 * picks or replaces the file. Decrypt overlays the password onto the config key and hands the
 * shared Globals state to Functions.Decrypt. The Decrypt and Cancel buttons both end in
 * Environment.Exit.
 */
using System;
using System.IO;
using System.Windows.Forms;
using HazardEdit.Xml;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;

namespace EasyFileEncryptor
{
    /// <summary>
    /// Interaction logic for Decryptor.xaml
    /// </summary>
    public partial class Decryptor
    {
        public static XmlManager xmlm;

        /// <summary>
        /// Overwrites the start of the current key with the password. For example, a 32-character
        /// key and the password "abc" give "abc" plus the key's last 29 characters, still 32 long.
        /// A password of 32 or more characters replaces the key entirely, and an empty one leaves
        /// it unchanged.
        /// </summary>
        private void MergeKey(string s)
        {
            Globals.Key = s + Globals.Key.Substring(Math.Min(s.Length, Globals.Key.Length));
        }

        private bool CheckConfig()
        {
            if (File.Exists(Globals.MyConfig))
            {
                try
                {
                    xmlm = new XmlManager(Globals.MyConfig);
                    // Only a key of exactly 32 characters counts as set up. Any exception thrown
                    // while reading the file is caught below, and the method also returns false.
                    if (xmlm.GetString("Key").Length != 32)
                        MessageBox.Show("Error: config not setup!");
                    else
                    {
                        Globals.Key = xmlm.GetString("Key");
                        Globals.Iterations = xmlm.GetInt("Iterations");
                        Globals.Salt = xmlm.GetString("Salt");
                        return true;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Error: config file doesn't exist or is corrupted!");
                }
            }
            else { MessageBox.Show("Error: config file doesn't exist!"); }
            return false;
        }
        public Decryptor()
        {
            InitializeComponent();
            if (!CheckConfig())
                Environment.Exit(0);
            if (Globals.FilePath != null && Globals.FilePath.Length > 1)
            {
                // Splitting on backslash keeps the last segment, so "C:\docs\a.txt" shows as
                // "a.txt".
                string[] words = Globals.FilePath.Split('\\');
                Globals.FileName = words[words.Length - 1];
                tbxFile.Text = Globals.FileName;
            }
        }

        private void btnBrowse_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                Globals.FilePath = openFileDialog.FileName;
                string[] words = Globals.FilePath.Split('\\');
                Globals.FileName = words[words.Length - 1];
                tbxFile.Text = Globals.FileName;
            }
        }

        private void btnDecrypt_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MergeKey(pbxPassword.Password);
            try
            {
                Functions.Decrypt();
            }
            catch (Exception)
            {
                MessageBox.Show("Error: wrong password or corrupted file!");
                // The error path exits here, so the success message below runs only when Decrypt
                // returned normally.
                Environment.Exit(0);
            }
            // The reported name drops the last four characters, the ".efe" that encryption
            // appends, which matches the path Functions.Decrypt writes.
            MessageBox.Show($"File '{Globals.FileName}' has been decrypted and saved as '{Path.GetFileName(Globals.FilePath.Substring(0, Globals.FilePath.Length - 4))}'.", "File Decrypted", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
            Environment.Exit(0);
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Environment.Exit(0);
        }
    }
}
