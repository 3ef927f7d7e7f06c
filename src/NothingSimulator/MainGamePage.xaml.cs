/*
 * Runs a five-minute round the player wins by doing nothing. Page_Loaded starts a one-second timer
 * and focuses PlayField; each tick counts GAME_TIME down and redraws the minutes and seconds, and
 * once it reaches zero the next tick calls GameSuccess. Any mouse press or key press routed to the
 * grid handlers calls GameOver instead. Each outcome swaps PlayField for its result panel and
 * updates the saved wins, losses and points in the application settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace NothingSimulator
{
    /// <summary>
    /// Логика взаимодействия для MainGamePage.xaml
    /// </summary>
    public partial class MainGamePage : Page
    {
        /// <summary>
        /// Its own settings instance; Save writes the changed user values so MainMenu can read them
        /// on its next load.
        /// </summary>
        Properties.Settings MySettings = new Properties.Settings();
        int GAME_TIME = 300;//общее время игры
        int GAME_MINS = 5;//минуты игры
        int GAME_SECS = 0;
        System.Windows.Threading.DispatcherTimer timer;

        bool IsGameOver = false;
        bool IsGameSuccessed = false;

        System.Windows.Media.Brush HL;
        public MainGamePage()
        {
            InitializeComponent();

        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Tick += Timer_Tick;
            timer.Start();

            HL = grref.Background;

            IsGameOver = false;
            // Focuses PlayField so keyboard input goes to it from the start of the round.
            PlayField.Focus();
            
        }

        private void ExitButton_MouseEnter(object sender, MouseEventArgs e)
        {
            OKButton.Background = HL;
            OKButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
            OKButtonS.Background = HL;
            OKButtonS_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
        }
        private void ExitButton_MouseLeave(object sender, MouseEventArgs e)
        {
            OKButton.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
            OKButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(195, 195, 195));
            OKButtonS.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
            OKButtonS_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(195, 195, 195));
        }

        private void ExitButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MainWindow.Instance.Navigate("MainMenu.xaml");
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            GameOver();
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            GameOver();
        }

        void GameOver()
        {
            // The loss is recorded only on the first call; later clicks or keys leave the saved
            // counts alone.
            if(!IsGameOver)
            {
                GameOverField.Visibility = Visibility.Visible;
                PlayField.Visibility = Visibility.Hidden;
                MySettings.user_loses++;
                // Points drop only when above 200: 350 becomes 150, while 200 or less stays
                // unchanged.
                if(MySettings.user_elo > 200)
                {
                    MySettings.user_elo -= 200;
                }
                MySettings.Save();

            }
            IsGameOver = true;
            
        }

        void GameSuccess()
        {
            // Called on every tick after the clock ends, so IsGameSuccessed is what limits the win
            // to one record; a loss already recorded blocks it.
            if(!IsGameOver && !IsGameSuccessed)
            {
                GameSuccessField.Visibility = Visibility.Visible;
                PlayField.Visibility = Visibility.Hidden;
                IsGameSuccessed = true;
                MySettings.user_wins++;
                MySettings.user_elo += 200;
                MySettings.Save();
            }
        }

        private void Rectangle_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if(GAME_TIME > 0)
            {
                GAME_TIME--;
                // Starting at 5:00, the first tick finds GAME_SECS at 0, so minutes drop to 4 and
                // seconds wrap to 59, showing 4:59.
                if(GAME_SECS > 0)
                {
                    GAME_SECS--;
                }
                else
                {
                    GAME_MINS--;
                    GAME_SECS = 59;
                }

                if(GAME_SECS > 9)
                {
                    TimeOfTheGame.Content = "" + GAME_MINS + ":" + GAME_SECS + "";
                }
                else
                {
                    TimeOfTheGame.Content = "" + GAME_MINS + ":0" + GAME_SECS + "";
                }

                // GAME_TIME 10 matches the display 0:10, from which point the clock stays red.
                if(GAME_TIME == 10)
                {
                    TimeOfTheGame.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                }

            }
            else
            {
                GameSuccess();
            }
        }
    }
}
