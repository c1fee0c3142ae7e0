/*
 * Encrypts one file with a key built from config.xml and a password typed twice, then ends the
 * process. The constructor loads the key, iteration count and salt into Globals and exits at once
 * if that fails. If Globals.FilePath was already set, the constructor also shows the file's name.
 * Browse picks or replaces the file. Encrypt requires both password boxes to match, overlays the
 * password onto the config key, and calls Functions.Encrypt, which writes the result beside the
 * source with ".efe" appended.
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
    /// Interaction logic for Encryptor.xaml
    /// </summary>
    public partial class Encryptor
    {
        public static XmlManager xmlm;

        /// <summary>
        /// Replaces the first characters of the current key with the password and keeps the key's
        /// tail. With a 32-character key, a 10-character password yields 10 password characters
        /// followed by the key's last 22.
        /// </summary>
        private void MergeKey(string s)
        {
            Globals.Key = s + Globals.Key.Substring(Math.Min(s.Length, Globals.Key.Length));
        }

        private bool ValidatePassword()
        {
            // This is an exact comparison, so two empty boxes also match.
            if (pbxPassword.Password == pbxRepeat.Password)
                return true;
            return false;
        }

        private bool CheckConfig()
        {
            if (File.Exists(Globals.MyConfig))
            {
                try
                {
                    xmlm = new XmlManager(Globals.MyConfig);
                    // A key that is not exactly 32 characters shows an error and falls through to
                    // return false.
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
        public Encryptor()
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

        private void btnEncrypt_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ValidatePassword())
            {
                // The key is changed only after both boxes match, so a mismatch leaves Globals.Key
                // as loaded.
                MergeKey(pbxPassword.Password);
                try
                {
                    Functions.Encrypt();
                }
                catch (Exception)
                {
                    MessageBox.Show("Error: file couldn't be encrypted!");
                    // The error path exits here, so the success message below runs only when
                    // Encrypt returned normally.
                    Environment.Exit(0);
                }
                MessageBox.Show($"File '{Globals.FileName}' has been encrypted and saved as '{Globals.FileName}.efe'.", "File Encrypted", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                Environment.Exit(0);
            }
            else
                MessageBox.Show("Error: Password doesn't match!");
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Environment.Exit(0);
        }
    }
}
