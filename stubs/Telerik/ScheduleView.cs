// Plain stand-in for Telerik UI for WPF (licensed, not on any registry here): the schedule
// model types that Projektmanagement builds for its planning view.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Telerik.Windows.Controls.ScheduleView
{
    public interface IResource
    {
        string ResourceName { get; }
        string ResourceType { get; }
    }

    public class Resource : IResource
    {
        public string ResourceName { get; set; }
        public string ResourceType { get; set; }
    }

    public class ResourceType
    {
        public ResourceType(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public ObservableCollection<IResource> Resources { get; } = new ObservableCollection<IResource>();
    }

    public class ResourceTypeCollection : ObservableCollection<ResourceType>
    {
    }

    public class Category
    {
    }

    public class Appointment : INotifyPropertyChanged
    {
        private string subject;
        private DateTime start;
        private DateTime end;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Subject { get => subject; set { subject = value; OnPropertyChanged(nameof(Subject)); } }
        public DateTime Start { get => start; set { start = value; OnPropertyChanged(nameof(Start)); } }
        public DateTime End { get => end; set { end = value; OnPropertyChanged(nameof(End)); } }
        public ObservableCollection<IResource> Resources { get; } = new ObservableCollection<IResource>();

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [Flags]
    public enum RecurrenceDays
    {
        None = 0,
        Sunday = 1,
        Saturday = 64,
        WeekendDays = Saturday | Sunday
    }

    /// <summary>
    /// Only Weekly exists here. Telerik's enum also has Daily, Monthly and Yearly frequencies.
    /// </summary>
    public enum RecurrenceFrequency
    {
        Weekly
    }

    public class RecurrencePattern
    {
        public RecurrencePattern(int? dayOfMonth, RecurrenceDays daysOfWeekMask, RecurrenceFrequency frequency, int interval, int? monthOfYear, int? dayOrdinal)
        {
            DayOfMonth = dayOfMonth;
            DaysOfWeekMask = daysOfWeekMask;
            Frequency = frequency;
            Interval = interval;
            MonthOfYear = monthOfYear;
            DayOrdinal = dayOrdinal;
        }

        public int? DayOfMonth { get; }
        public RecurrenceDays DaysOfWeekMask { get; }
        public RecurrenceFrequency Frequency { get; }
        public int Interval { get; }
        public int? MonthOfYear { get; }
        public int? DayOrdinal { get; }
    }

    public class Slot
    {
        public Slot(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public RecurrencePattern RecurrencePattern { get; set; }
        public ObservableCollection<IResource> Resources { get; } = new ObservableCollection<IResource>();
    }

    /// <summary>
    /// Empty in this stub. Telerik's factory creates the windows that host the schedule view's
    /// dialogs.
    /// </summary>
    public class ScheduleViewDialogHostFactory
    {
    }
}
