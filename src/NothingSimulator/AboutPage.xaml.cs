/*
 * Displays the about page, whose one button highlights on hover with a brush copied at load from
 * the grref element and, when clicked, returns to the main menu through the shared
 * MainWindow.Instance.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace NothingSimulator
{
    /// <summary>
    /// Логика взаимодействия для AboutPage.xaml
    /// </summary>
    public partial class AboutPage : Page
    {
        /// <summary>
        /// Static, so it holds the brush from whichever AboutPage loaded last; until a Page_Loaded
        /// has run it is null.
        /// </summary>
        public static System.Windows.Media.Brush HL;
        public AboutPage()
        {
            InitializeComponent();

        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            HL = grref.Background;
        }

        private void ExitButton_MouseEnter(object sender, MouseEventArgs e)
        {
            OKButton.Background = HL;
            OKButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
        }
        private void ExitButton_MouseLeave(object sender, MouseEventArgs e)
        {
            // Alpha 0 makes the button background fully transparent again on leave.
            OKButton.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
            OKButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(195, 195, 195));
        }

        private void ExitButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MainWindow.Instance.Navigate("MainMenu.xaml");
        }
    }
}
