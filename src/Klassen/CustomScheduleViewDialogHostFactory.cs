/*
 * Subclasses the Telerik ScheduleView dialog host factory and adds no members of its own.
 */
using Telerik.Windows.Controls.ScheduleView;

namespace Projektmanagement.Klassen
{
    public class CustomScheduleViewDialogHostFactory : ScheduleViewDialogHostFactory
    {
    }
}
