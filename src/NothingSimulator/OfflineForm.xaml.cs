/*
 * A dialog owned by the main window whose OK button shows a hover highlight, using a brush copied
 * from another element at load time, and closes the dialog when clicked.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace NothingSimulator
{
    /// <summary>
    /// Логика взаимодействия для OfflineForm.xaml
    /// </summary>
    public partial class OfflineForm : Window
    {
        System.Windows.Media.Brush HL;
        public OfflineForm()
        {
            InitializeComponent();

            // Setting the owner keeps this dialog above the main window in WPF.
            Owner = MainWindow.Instance;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // HL stays null until Loaded fires, so the hover handler depends on this running
            // first.
            HL = grref.Background;
        }

        private void ExitButton_MouseEnter(object sender, MouseEventArgs e)
        {
            OKButton.Background = HL;
            OKButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
        }
        private void ExitButton_MouseLeave(object sender, MouseEventArgs e)
        {
            // Alpha zero makes the background fully transparent, which removes the highlight.
            OKButton.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
            OKButton_Text.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(195, 195, 195));
        }

        private void ExitButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
    }
}
