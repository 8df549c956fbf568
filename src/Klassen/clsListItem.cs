/*
 * Base class for schedule resources that derives from the Telerik Resource and declares
 * appointment and item-type properties without access modifiers.
 */
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;

namespace Projektmanagement.Klassen
    {
    public class clsListItem : Resource
        {
            ObservableCollection<clsCustomAppointment> Appointments { get; set; }

            string ItemType { get; set; }
        }
    }
