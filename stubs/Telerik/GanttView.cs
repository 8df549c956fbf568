// Plain stand-in for Telerik UI for WPF (licensed, not on any registry here): the Gantt model
// and drag-and-drop behaviour that Projektmanagement uses.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using Telerik.Windows.Controls.Scheduling;

namespace Telerik.Windows.Controls.GanttView
{
    public class GanttTask : INotifyPropertyChanged
    {
        private DateTime start;
        private DateTime end;
        private string title;

        public event PropertyChangedEventHandler PropertyChanged;

        public DateTime Start { get => start; set { start = value; OnPropertyChanged(nameof(Start)); } }
        public DateTime End { get => end; set { end = value; OnPropertyChanged(nameof(End)); } }
        public string Title { get => title; set { title = value; OnPropertyChanged(nameof(Title)); } }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            OnPropertyChanged(((MemberExpression)propertyExpression.Body).Member.Name);
        }
    }

    public class GanttDragDropBehavior
    {
        /// <summary>
        /// Does nothing here, so a dropped task keeps its dates. Telerik's behaviour moves the task
        /// to the destination slot.
        /// </summary>
        protected virtual void Drop(SchedulingDragDropState state)
        {
        }
    }
}
