/*
 * Drives the main menu's three text buttons and its stats line. Every button follows the same
 * pattern: hovering fills it with the brush copied from grref on load and turns its text black,
 * leaving restores a transparent background and grey text, and releasing the left mouse button
 * acts. Find Game and About navigate through MainWindow.Instance, Exit ends the process, and
 * Grid_Loaded shows the saved points, wins and losses.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace NothingSimulator
{
    /// <summary>
    /// Логика взаимодействия для MainMenu.xaml
    /// </summary>
    public partial class MainMenu : Page
    {
        Properties.Settings MySettings;
        /// <summary>
        /// Static and refreshed on each load; it is a separate field from AboutPage.HL even though
        /// both are read from an element named grref.
        /// </summary>
        public static System.Windows.Media.Brush HL;
        public MainMenu()
        {
            InitializeComponent();

        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            HL = grref.Background;
        }

        private void FindGameButton_MouseEnter(object sender, MouseEventArgs e)
        {
            FindGameButton.Background = HL;
            FindGameButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
        }


        private void FindGameButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MainWindow.Instance.Navigate("FindGame.xaml");
        }

        private void FindGameButton_MouseLeave(object sender, MouseEventArgs e)
        {
            // FromArgb with alpha 0 gives a fully transparent background, so only the text shows
            // until hover.
            FindGameButton.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
            FindGameButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(195, 195, 195));
        }

        private void AboutButton_MouseEnter(object sender, MouseEventArgs e)
        {
            AboutButton.Background = HL;
            AboutButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
        }


        private void AboutButton_MouseLeave(object sender, MouseEventArgs e)
        {
            AboutButton.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
            AboutButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(195, 195, 195));
        }

        private void AboutButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MainWindow.Instance.Navigate("AboutPage.xaml");
        }

        private void ExitButton_MouseEnter(object sender, MouseEventArgs e)
        {
            ExitButton.Background = HL;
            ExitButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
        }
        private void ExitButton_MouseLeave(object sender, MouseEventArgs e)
        {
            ExitButton.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
            ExitButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(195, 195, 195));
        }

        private void ExitButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Ends the process at once with exit code 0, without closing windows through the usual
            // shutdown.
            Environment.Exit(0);
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            // A fresh settings instance each time the grid loads picks up values MainGamePage
            // saved, so the stats reflect the latest round when the menu returns.
            Properties.Settings MySettings = new Properties.Settings();
            UserElo.Content = "Your Points: " + MySettings.user_elo + "";
            UserWins.Content = "Wins: " + MySettings.user_wins + "";
            UserLoses.Content = "Loses: " + MySettings.user_loses + "";
        }

        
    }
}
