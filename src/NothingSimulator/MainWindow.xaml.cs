/*
 * Hosts the pages in MainPageContainer and publishes itself as the static Instance that pages call
 * to switch content. On load it checks for an internet connection and shows OfflineForm modally
 * when the check fails.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;

namespace NothingSimulator
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        Properties.Settings MySettings;
        public static MainWindow Instance;
        public MainWindow()
        {
            InitializeComponent();

            Instance = this;
        }

        public bool IsOnline()
        {
            try
            {
                // Runs on the UI thread from Window_Loaded, so the window can block for up to the
                // 5000 ms timeout; only WebException is caught.
                WebRequest req = WebRequest.Create("http://www.google.com");
                req.Timeout = 5000;
                req.GetResponse().Close();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (!IsOnline())
            {
                OfflineForm form = new OfflineForm();
                form.ShowDialog();
            } 
            
        }

        public void Navigate(string pagename)
        {
            MainPageContainer.Source = new Uri(pagename, UriKind.Relative);
        }
    }
}
