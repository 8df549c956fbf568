/*
 * Window for creating a phase, bound to a new clsProjektAnlegenViewModel whose CloseAction closes
 * this window. Once loaded, it marks the view model as initialized, shows its hosting WPF window
 * in the taskbar and mirrors that window's state changes. When it closes, it asks the main window
 * view model to refresh, but only if one was assigned.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;
using Projektmanagement.Klassen;
using Projektmanagement.ViewModels;

namespace Projektmanagement
{
    public partial class PhaseAnlegen : RadWindow
    {
        private Window thisWindow;
        public clsProjektAnlegenViewModel projektAnlegenViewModel;
        public clsMainWindowViewModel mainWindowViewModel;

        /// <summary>
        /// The factory argument is never used, and mainWindowViewModel is not set here, so it
        /// stays null unless the caller assigns it after construction.
        /// </summary>
        public PhaseAnlegen(CustomScheduleViewDialogHostFactory customScheduleViewDialogHostFactory)
        {
            InitializeComponent();
            projektAnlegenViewModel = new clsProjektAnlegenViewModel();
            try
            {
                this.DataContext = projektAnlegenViewModel;
                if (projektAnlegenViewModel.CloseAction == null)
                {
                    projektAnlegenViewModel.CloseAction = new Action(this.Close);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void RadWindow_Loaded(object sender, RoutedEventArgs e)
        {
            projektAnlegenViewModel.Initialized = true;
            // A RadWindow is displayed inside a WPF Window, and ParentOfType walks up the visual
            // tree to find it. It stays null if there is no such host.
            thisWindow = this.ParentOfType<Window>();
            if (thisWindow != null)
            {
                thisWindow.ShowInTaskbar = true;
                thisWindow.StateChanged += window_StateChanged;
            }
        }

        private void window_StateChanged(object sender, EventArgs e)
        {
            // This handler is subscribed only when thisWindow was found, so thisWindow is non-null
            // whenever it runs. Minimising the host therefore also minimises this RadWindow.
            this.WindowState = thisWindow.WindowState;
        }

        private void RadWindow_Closed(object sender, WindowClosedEventArgs e)
        {
            mainWindowViewModel?.Aktualisieren();
        }
    }
}
