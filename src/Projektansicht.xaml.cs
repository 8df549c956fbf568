/*
 * Window that shows a single project. It builds a clsProjektansichtViewModel from the project it
 * is given and wires the view model's CloseAction to close this window. After loading, it marks
 * the view model as initialized, puts its hosting WPF window in the taskbar and copies that
 * window's minimise and maximise state onto itself.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;
using Projektmanagement.Klassen;
using Projektmanagement.ViewModels;

namespace Projektmanagement
{
    public partial class Projektansicht : RadWindow
    {
        private Window thisWindow;
        public clsProjektansichtViewModel projektansichtViewModel;

        public Projektansicht(clsProjekt projekt)
        {
            InitializeComponent();
            // The view model is built before the try block, so an exception from its constructor
            // is not caught by the message box handler below.
            projektansichtViewModel = new clsProjektansichtViewModel(projekt);
            try
            {
                this.DataContext = projektansichtViewModel;
                if (projektansichtViewModel.CloseAction == null)
                {
                    projektansichtViewModel.CloseAction = new Action(this.Close);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void RadWindow_Loaded(object sender, RoutedEventArgs e)
        {
            projektansichtViewModel.Initialized = true;
            // The host window is found only after loading, because the RadWindow is not yet in a
            // visual tree while its constructor runs.
            thisWindow = this.ParentOfType<Window>();
            if (thisWindow != null)
            {
                thisWindow.ShowInTaskbar = true;
                thisWindow.StateChanged += window_StateChanged;
            }
        }

        private void window_StateChanged(object sender, EventArgs e)
        {
            this.WindowState = thisWindow.WindowState;
        }
    }
}
