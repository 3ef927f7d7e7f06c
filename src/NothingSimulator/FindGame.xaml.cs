/*
 * Simulates a matchmaking search. Page_Loaded starts a one-second DispatcherTimer, fills the
 * status labels with random figures and draws a random search length in seconds. Each Timer_Tick
 * then advances an elapsed clock and moves the page through its stages by comparing the tick count
 * with that length. Three ticks before it the title turns to confirming, at it the accept panel
 * appears and the exit button is hidden, and 25 ticks after it the page falls back to the main
 * menu unless the player has accepted or cancelled. The exit and accept handlers set that flag and
 * navigate away through MainWindow.Instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace NothingSimulator
{
    /// <summary>
    /// Логика взаимодействия для FindGame.xaml
    /// </summary>
    public partial class FindGame : Page
    {
        private System.Windows.Threading.DispatcherTimer tmr_main;
        string time_str = "0:00";
        int time_mins = 0;
        int time_secs = 0;
        int time_total = 0;
        int searchtime = 999;

        /// <summary>
        /// Set by either button click; read only by the timeout check in Timer_Tick.
        /// </summary>
        private bool IsAcceptedOrCancelled = false;

        System.Windows.Media.Brush AccHL;
        System.Windows.Media.Brush AccLL;
        System.Windows.Media.Brush HL;
        System.Windows.Media.Brush LL;
        public FindGame()
        {
            InitializeComponent();

        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            tmr_main = new System.Windows.Threading.DispatcherTimer();
            tmr_main.IsEnabled = true;
            tmr_main.Interval = TimeSpan.FromSeconds(1);
            tmr_main.Tick += new EventHandler(Timer_Tick);

            // Hover switches the exit button between the backgrounds of grref_hl and grref, both
            // read from the page's own elements.
            HL = grref_hl.Background;
            LL = grref.Background;

            AccLL = AccColRef.Background;
            AccHL = AccColRef.Foreground;

            Random rnd = new Random();

            // Next's upper bound is exclusive, so minutes run 0–2 and seconds 10–58, which always
            // gives two seconds digits, for example 1:47.
            SearchExpTime.Content = "EXPECTED WAIT TIME... " + rnd.Next(0, 3) + ":" + rnd.Next(10, 59);
            ServersOnline.Content = "SERVERS ONLINE:       " + rnd.Next(12, 135) + "";
            ServersAvailable.Content = "SERVERS AVAILABLE:    " + rnd.Next(1, 4) + "";

            // From 15 to 35 seconds inclusive; every stage in Timer_Tick is timed from this value.
            searchtime = rnd.Next(15, 36);

        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Seconds roll over at 59, so 0:59 becomes 1:00 on the next tick; time_total keeps
            // counting ticks regardless of the display split.
            if(time_secs < 59)
            {
                time_secs++;
            }
            else
            {
                time_secs = 0;
                time_mins++;
            }

            time_total++;

            // Pads one-digit seconds, so 1 minute 5 seconds shows as 1:05 rather than 1:5.
            if (time_secs < 10)
            {
                time_str = "" + time_mins + ":0" + time_secs + "";
            }
            else
            {
                time_str = "" + time_mins + ":" + time_secs + "";
            }

            SearchStatus.Content = "FINDING A GAME...     " + time_str + "";

            // With searchtime 20, tick 17 shows the confirming title, tick 20 shows the accept
            // panel and tick 45 returns to the menu; equality means each stage fires on a single
            // tick.
            if (time_total == searchtime - 3)
            {
                SearchTitle.Content = "CONFIRMING GAME...";
            }

            if (time_total == searchtime)
            {
                SearchTitle.Content = "WAITING FOR PLAYER...";
                AcceptGameBase.Visibility = Visibility.Visible;
                ExitButton.Visibility = Visibility.Hidden;
            }

            if (time_total == searchtime + 25 && !IsAcceptedOrCancelled)
            {
                MainWindow.Instance.Navigate("MainMenu.xaml");
            }
        }

        private void ExitButton_MouseEnter(object sender, MouseEventArgs e)
        {
            ExitButton.Background = HL;
            ExitButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
        }
        private void ExitButton_MouseLeave(object sender, MouseEventArgs e)
        {
            ExitButton.Background = LL;
            ExitButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(195, 195, 195));
        }

        private void ExitButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Setting the flag keeps the timeout branch in Timer_Tick from navigating again later.
            time_mins = 0;
            time_secs = 0;
            time_total = 0;
            time_str = "0:00";
            IsAcceptedOrCancelled = true;
            MainWindow.Instance.Navigate("MainMenu.xaml");
        }

        private void AcceptMatchButton_MouseEnter(object sender, MouseEventArgs e)
        {
            ACCEPT_GLOW.Color = System.Windows.Media.Color.FromRgb(0, 255, 116);
            AcceptText.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
        }

        private void AcceptMatchButton_MouseLeave(object sender, MouseEventArgs e)
        {
            ACCEPT_GLOW.Color = System.Windows.Media.Color.FromRgb(31, 178, 84);
            AcceptText.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(195, 195, 195));
        }

        private void AcceptMatchButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ACCEPT_GLOW.Color = System.Windows.Media.Color.FromRgb(0, 255, 116);
            AcceptText.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
            IsAcceptedOrCancelled = true;
            MainWindow.Instance.Navigate("MainGamePage.xaml");
        }

        /// <summary>
        /// Pressing darkens the glow and text; the button-up handler restores the bright look
        /// before navigating to the game page.
        /// </summary>
        private void AcceptMatchButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ACCEPT_GLOW.Color = System.Windows.Media.Color.FromRgb(0, 0, 0);
            AcceptText.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(31, 31, 31));
        }
    }
}
