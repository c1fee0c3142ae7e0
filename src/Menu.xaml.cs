/*
 * Opens either the encrypt or the decrypt dialog, chosen from a command-line file path or by
 * button, hides itself, and exits the process when the dialog closes. A path ending in ".efe"
 * opens Decryptor, and any other path opens Encryptor.
 */
using System;
using System.Windows;

namespace EasyFileEncryptor
{
    /// <summary>
    /// Interaction logic for Menu.xaml
    /// </summary>
    public partial class Menu
    {

        public Menu()
        {
            InitializeComponent();
            if (Environment.GetCommandLineArgs().Length < 2)
                return;
            try
            {
                Globals.FilePath = Environment.GetCommandLineArgs()[1];
                // A path shorter than four characters makes Substring throw while Mode is still 0,
                // so the filter routes it to Encryptor. Exceptions thrown after Mode is set are
                // not caught here.
                if (Globals.FilePath.Substring(Globals.FilePath.Length - 4) == ".efe")
                {
                    Globals.Mode = 2;
                    var decryptor = new Decryptor();
                    Hide();
                    decryptor.ShowDialog();
                    Environment.Exit(0);
                }
                else
                {
                    Globals.Mode = 1;
                    var encryptor = new Encryptor();
                    Hide();
                    encryptor.ShowDialog();
                    Environment.Exit(0);
                }
            }
            catch (Exception) when (Globals.Mode == 0)
            {
                Globals.Mode = 1;
                var encryptor = new Encryptor();
                Hide();
                encryptor.ShowDialog();
                Environment.Exit(0);
            }
        }

        private void btnEncrypt_Click(object sender, RoutedEventArgs e)
        {
            // This is reached only when no file was passed on the command line, so Mode stays 0
            // and the dialog opens with no file chosen.
            var encryptor = new Encryptor();
            Hide();
            encryptor.ShowDialog();
            Environment.Exit(0);
        }

        private void btnDecrypt_Click(object sender, RoutedEventArgs e)
        {
            var decryptor = new Decryptor();
            Hide();
            decryptor.ShowDialog();
            Environment.Exit(0);
        }
    }
}
