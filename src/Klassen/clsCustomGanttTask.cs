/*
 * Extends the Telerik Gantt task with Background and Foreground brushes that hide the inherited
 * members of the same names, so bindings made through this type reach these fields. Each setter
 * acts only when the reference changes and then raises two notifications, one by string and one by
 * expression.
 */
using System.Windows.Media;
using Telerik.Windows.Controls.ScheduleView;
using Telerik.Windows.Controls.GanttView;

namespace Projektmanagement.Klassen
{
    public class clsCustomGanttTask : GanttTask
    {
        private Brush background;
        private Brush foreground;

        public new Brush Background
        {
            get { return background; }
            set
            {
                if (!ReferenceEquals(background, value))
                {
                    background = value;
                    OnPropertyChanged("Background");
                    OnPropertyChanged(() => Background);
                }
            }
        }
        public new Brush Foreground
        {
            get { return foreground; }
            set
            {
                if (!ReferenceEquals(foreground, value))
                {
                    foreground = value;
                    OnPropertyChanged("Foreground");
                    OnPropertyChanged(() => Foreground);
                }
            }
        }
    }
}
