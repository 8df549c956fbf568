/*
 * Snaps a dropped Gantt task to whole days. If the slot starts before noon, both ends are cut back
 * to midnight; otherwise both move on to the following midnight.
 */
using Projektmanagement.Klassen;
using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GanttView;
using Telerik.Windows.Controls.Scheduling;

namespace Projektmanagement.ToolKlassen
{
    public class clsCustomDragDropBehavior : GanttDragDropBehavior
    {
        protected override void Drop(SchedulingDragDropState state)
        {
            clsCustomGanttTask customAppointment = state.DraggedItem as clsCustomGanttTask;
            IDateRange destinationSlot = state.DestinationSlot;

            // The start hour alone decides for both ends. A slot from Monday 13:00 to Wednesday
            // 10:00 becomes Tuesday 00:00 to Thursday 00:00.
            if (destinationSlot.Start.Hour < 12)
            {
                // Only the dragged task's Start and End are set in this method.
                customAppointment.Start = new DateTime(destinationSlot.Start.Year, destinationSlot.Start.Month, destinationSlot.Start.Day, 0, 0, 0);
                customAppointment.End = new DateTime(destinationSlot.End.Year, destinationSlot.End.Month, destinationSlot.End.Day, 0, 0, 0);
            }
            else
            {
                customAppointment.Start = new DateTime(destinationSlot.Start.Year, destinationSlot.Start.Month, destinationSlot.Start.Day, 0, 0, 0);
                customAppointment.Start = customAppointment.Start.AddDays(1);
                customAppointment.End = new DateTime(destinationSlot.End.Year, destinationSlot.End.Month, destinationSlot.End.Day, 0, 0, 0);
                customAppointment.End = customAppointment.End.AddDays(1);
            }
        }
    }
}
