/*
 * Planning view control that creates its own clsPlanungsansichtViewModel and uses it as its data
 * context. Its button handlers forward to that view model: one asks it to display appointments,
 * and the other opens the project view for the project carried in a row-header button's Tag.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Projektmanagement.Klassen;
using Projektmanagement.ViewModels;

namespace Projektmanagement
{
    public partial class ucPlanungsansicht : UserControl
    {
        public clsPlanungsansichtViewModel planungsansichtViewModel;

        public ucPlanungsansicht(clsMainWindowViewModel mainWindowViewModel)
        {
            InitializeComponent();
            // A new view model is created for each instance of the control, so two planning views
            // do not share state.
            planungsansichtViewModel = new clsPlanungsansichtViewModel();
            this.DataContext = planungsansichtViewModel;
        }

        private void RadScheduleView_ShowDialog(object sender, ShowDialogEventArgs e)
        {
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The appointment list is rebuilt by the view model on each click, not when the
            // control loads.
            planungsansichtViewModel.DisplayAppointments();
        }

        private void ProjektansichtButton_Click(object sender, RoutedEventArgs e)
        {
            // The button in a project's row header carries that project in its Tag.
            planungsansichtViewModel.ProjektsichtOeffnen((clsProjekt)((Button)sender).Tag);
        }
    }
}
