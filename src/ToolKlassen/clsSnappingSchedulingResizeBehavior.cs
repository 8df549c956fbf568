/*
 * Snaps the edge being dragged in a resize to midnight before the base resize runs. Times from
 * noon onward go to the next day and earlier times to the same day.
 */
using System;
using Telerik.Windows.Controls.Scheduling;

namespace Projektmanagement.ToolKlassen
{
    public class clsSnappingSchedulingResizeBehavior : SchedulingResizeBehavior
    {
        protected override void Resize(SchedulingResizeState state)
        {
            if (state.IsResizeFromEnd)
            {
                state.DestinationSlot.End = RoundUpDateTime(state.DestinationSlot.End);
            }
            else
            {
                state.DestinationSlot.Start = RoundUpDateTime(state.DestinationSlot.Start);
            }

            base.Resize(state);
        }

        private DateTime RoundUpDateTime(DateTime dateTime)
        {
            // 11:59 on 5 May becomes 5 May 00:00, while 12:00 becomes 6 May 00:00; the time of day
            // is always dropped.
            if (dateTime.Hour >= 12)
            {
                return RoundUpToNextDay(dateTime);
            }
            else
            {
                return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
            }
        }

        /// <summary>
        /// Rolls the month and year over by hand: 31 December at 15:00 gives 1 January of the next
        /// year, and 30 April gives 1 May.
        /// </summary>
        private static DateTime RoundUpToNextDay(DateTime dateTime)
        {
            if (dateTime.Day == DateTime.DaysInMonth(dateTime.Year, dateTime.Month))
            {
                if (dateTime.Month < 12)
                {
                    return new DateTime(dateTime.Year, dateTime.Month + 1, 1);
                }
                else
                {
                    return new DateTime(dateTime.Year + 1, 1, 1);
                }
            }
            else
            {
                return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day + 1);
            }
        }
    }
}
