// Plain stand-in for Telerik UI for WPF (licensed, not on any registry here): the scheduling
// types that the behaviours of Projektmanagement use. The real control drives these behaviours;
// this stand-in only carries their state.
using System;

namespace Telerik.Windows.Controls.Scheduling
{
    public interface IDateRange
    {
        DateTime Start { get; set; }
        DateTime End { get; set; }
    }

    public class DateRange : IDateRange
    {
        public DateRange(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    public class SchedulingDragDropState
    {
        public object DraggedItem { get; set; }
        public IDateRange DestinationSlot { get; set; }
    }

    public class SchedulingResizeState
    {
        public bool IsResizeFromEnd { get; set; }
        public IDateRange DestinationSlot { get; set; }
    }

    public class SchedulingResizeBehavior
    {
        protected virtual void Resize(SchedulingResizeState state)
        {
        }
    }
}
