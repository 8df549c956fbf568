/*
 * Window for creating a project, bound to a new clsProjektAnlegenViewModel whose CloseAction
 * closes this window. The project-leader list's selection is mirrored into the view model's
 * SelProjektleiter collection. On load, the view model is marked initialized and the hosting
 * window's state is mirrored. On close, the main window view model passed to the constructor is
 * told to refresh.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Projektmanagement.Klassen;
using Telerik.Windows.Controls;
using Projektmanagement.ViewModels;

namespace Projektmanagement
{
    public partial class ProjektAnlegen : RadWindow
    {
        private Window thisWindow;
        public clsProjektAnlegenViewModel projektAnlegenViewModel;
        public clsMainWindowViewModel mainWindowViewModel;

        /// <summary>
        /// The argument is stored for the close handler, which calls it without a null check, so
        /// callers must pass a non-null view model.
        /// </summary>
        public ProjektAnlegen(clsMainWindowViewModel mainWindowViewModel)
        {
            InitializeComponent();
            this.mainWindowViewModel = mainWindowViewModel;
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

        private void ProjektleiterListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The list's selection is kept in SelProjektleiter, which the OK rule listens to.
            foreach (clsProjektleiter projektleiter in e.RemovedItems)
            {
                // Removals are handled before additions. Switching from leader A to leader B gives
                // RemovedItems {A} and AddedItems {B}, so the collection goes from [A] to [B] and
                // never holds both at once.
                projektAnlegenViewModel.SelProjektleiter.Remove(projektleiter);
            }
            foreach (clsProjektleiter projektleiter in e.AddedItems)
            {
                projektAnlegenViewModel.SelProjektleiter.Add(projektleiter);
            }
        }

        private void RadWindow_Closed(object sender, WindowClosedEventArgs e)
        {
            // This runs on every close, whether or not a project was created, so the main view is
            // refreshed either way.
            mainWindowViewModel.Aktualisieren();
        }
    }
}
