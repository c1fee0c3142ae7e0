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
                if (Globals.FilePath.Substring(Globals.FilePath.Length - 4) == ".efe")
                {
                    Globals.Mode = 2;
                    var widows1 = new Decryptor();
                    Hide();
                    widows1.ShowDialog();
                    Environment.Exit(0);
                }
                else
                {
                    Globals.Mode = 1;
                    var window2 = new Encryptor();
                    Hide();
                    window2.ShowDialog();
                    Environment.Exit(0);
                }
            }
            catch (Exception) when (Globals.Mode == 0)
            {
                Globals.Mode = 1;
                var window3 = new Encryptor();
                Hide();
                window3.ShowDialog();
                Environment.Exit(0);
            }
        }

        private void btnEncrypt_Click(object sender, RoutedEventArgs e)
        {
            var window2 = new Encryptor();
            Hide();
            window2.ShowDialog();
            Environment.Exit(0);
        }

        private void btnDecrypt_Click(object sender, RoutedEventArgs e)
        {
            var window1 = new Decryptor();
            Hide();
            window1.ShowDialog();
            Environment.Exit(0);
        }
    }
}
