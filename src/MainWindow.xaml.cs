/*
 * Shows the main window as a Telerik RadWindow and binds it to a clsMainWindowViewModel that
 * receives this window and the sekundär flag; the view model's first Aktualisieren call waits
 * until the window has loaded.
 */
namespace Projektmanagement
{
    using Projektmanagement.ViewModels;
    using System.Windows;
    using Telerik.Windows.Controls;

    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : RadWindow
    {
        #region Felder

        /// <summary>
        /// Set once in the constructor, and the same object also serves as the window's
        /// DataContext.
        /// </summary>
        public clsMainWindowViewModel mainWindowViewModel;

        #endregion

        #region Ctor

        public MainWindow(bool sekundär)
        {
            this.InitializeComponent();

            mainWindowViewModel = new clsMainWindowViewModel(this,sekundär);

            this.DataContext = mainWindowViewModel;

            Loaded += (object s, RoutedEventArgs args) =>
            {
                mainWindowViewModel.Aktualisieren();
            };
        }
        #endregion

        #region Funktionen

        private void rnvAnzeige_ItemClick(object sender, RoutedEventArgs e)
        {

        }

        #endregion
    }
}
