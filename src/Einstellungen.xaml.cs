/*
 * Settings window that creates its own settings view model and uses it as its data context. It
 * sets the view model's Initialized flag only after the window has finished loading.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Projektmanagement.ViewModels;

namespace Projektmanagement
{
    public partial class Einstellungen : RadWindow
    {
        public clsEinstellungenViewModel einstellungenViewModel;

        public Einstellungen()
        {
            InitializeComponent();
            einstellungenViewModel = new clsEinstellungenViewModel();
            this.DataContext = einstellungenViewModel;
        }

        private void RadWindow_Loaded(object sender, RoutedEventArgs e)
        {
            einstellungenViewModel.Initialized = true;
        }
    }
}
