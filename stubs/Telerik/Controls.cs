// Plain stand-in for Telerik UI for WPF (licensed, not on any registry here): the controls,
// commands and theme palette that Projektmanagement names. The controls derive from the nearest
// WPF control and only hand their sources on to it; the real rendering, dragging and dialogs of
// Telerik's schedule and Gantt views are not rebuilt. A licensed user references the real
// Telerik packages instead of this project.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls.GanttView;
using Telerik.Windows.Controls.ScheduleView;
using Telerik.Windows.Controls.Scheduling;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.ScheduleView")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.Scheduling")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.GanttView")]

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// These args carry nothing in this stub, unlike Telerik's WindowClosedEventArgs, which carry
    /// the DialogResult and PromptResult of the closed window.
    /// </summary>
    public class WindowClosedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Derives from the WPF Window here, so it is a top-level window. Telerik's RadWindow is a
    /// control of its own, not a Window subclass.
    /// </summary>
    public class RadWindow : Window
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(object), typeof(RadWindow),
            new PropertyMetadata(null, (d, e) => ((Window)d).Title = e.NewValue?.ToString()));

        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }

        public new event EventHandler<WindowClosedEventArgs> Closed;

        public void BringToFront()
        {
            Activate();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            Closed?.Invoke(this, new WindowClosedEventArgs());
        }
    }

    public static class ParentOfTypeExtensions
    {
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            DependencyObject parent = element;
            do
            {
                parent = parent is Visual ? VisualTreeHelper.GetParent(parent) ?? LogicalTreeHelper.GetParent(parent) : LogicalTreeHelper.GetParent(parent);
            }
            while (parent != null && !(parent is T));
            return (T)parent;
        }
    }

    public class RadNavigationView : ListBox
    {
        public event RoutedEventHandler ItemClick;

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            if (ContainerFromElement((DependencyObject)e.OriginalSource) != null)
            {
                ItemClick?.Invoke(this, new RoutedEventArgs());
            }
        }
    }

    public class RadListBox : ListBox
    {
    }

    /// <summary>
    /// Shows the tasks only as a plain list of their titles. VisibleRange, DragDropBehavior and
    /// ResizeBehavior are stored but have no effect, unlike Telerik's Gantt view, which draws a
    /// timeline and applies these behaviours.
    /// </summary>
    public class RadGanttView : ItemsControl
    {
        public static readonly DependencyProperty TasksSourceProperty = DependencyProperty.Register(nameof(TasksSource), typeof(IEnumerable), typeof(RadGanttView),
            new PropertyMetadata(null, (d, e) => ((ItemsControl)d).ItemsSource = (IEnumerable)e.NewValue));
        public static readonly DependencyProperty VisibleRangeProperty = DependencyProperty.Register(nameof(VisibleRange), typeof(IDateRange), typeof(RadGanttView));

        public RadGanttView()
        {
            DisplayMemberPath = nameof(GanttTask.Title);
        }

        public IEnumerable TasksSource { get => (IEnumerable)GetValue(TasksSourceProperty); set => SetValue(TasksSourceProperty, value); }
        public IDateRange VisibleRange { get => (IDateRange)GetValue(VisibleRangeProperty); set => SetValue(VisibleRangeProperty, value); }
        public GanttDragDropBehavior DragDropBehavior { get; set; }
        public SchedulingResizeBehavior ResizeBehavior { get; set; }
    }

    public class ShowDialogEventArgs : EventArgs
    {
    }

    public class RadScheduleView : ItemsControl
    {
        public static readonly DependencyProperty AppointmentsSourceProperty = DependencyProperty.Register(nameof(AppointmentsSource), typeof(IEnumerable), typeof(RadScheduleView),
            new PropertyMetadata(null, (d, e) => ((ItemsControl)d).ItemsSource = (IEnumerable)e.NewValue));
        public static readonly DependencyProperty ResourceTypesSourceProperty = DependencyProperty.Register(nameof(ResourceTypesSource), typeof(IEnumerable), typeof(RadScheduleView));
        public static readonly DependencyProperty GroupDescriptionsSourceProperty = DependencyProperty.Register(nameof(GroupDescriptionsSource), typeof(IEnumerable), typeof(RadScheduleView));
        public static readonly DependencyProperty SpecialSlotsSourceProperty = DependencyProperty.Register(nameof(SpecialSlotsSource), typeof(IEnumerable), typeof(RadScheduleView));
        public static readonly DependencyProperty CurrentDateProperty = DependencyProperty.Register(nameof(CurrentDate), typeof(DateTime), typeof(RadScheduleView));

        public RadScheduleView()
        {
            DisplayMemberPath = nameof(Appointment.Subject);
        }

        /// <summary>
        /// Never raised in this stub, which opens no dialogs. Telerik raises it before showing the
        /// schedule view's appointment and other dialogs.
        /// </summary>
        public event EventHandler<ShowDialogEventArgs> ShowDialog;

        public IEnumerable AppointmentsSource { get => (IEnumerable)GetValue(AppointmentsSourceProperty); set => SetValue(AppointmentsSourceProperty, value); }
        public IEnumerable ResourceTypesSource { get => (IEnumerable)GetValue(ResourceTypesSourceProperty); set => SetValue(ResourceTypesSourceProperty, value); }
        public IEnumerable GroupDescriptionsSource { get => (IEnumerable)GetValue(GroupDescriptionsSourceProperty); set => SetValue(GroupDescriptionsSourceProperty, value); }
        public IEnumerable SpecialSlotsSource { get => (IEnumerable)GetValue(SpecialSlotsSourceProperty); set => SetValue(SpecialSlotsSourceProperty, value); }
        public DateTime CurrentDate { get => (DateTime)GetValue(CurrentDateProperty); set => SetValue(CurrentDateProperty, value); }
        public DataTemplateSelector GroupHeaderContentTemplateSelector { get; set; }
        public ObservableCollection<ViewDefinitionBase> ViewDefinitions { get; } = new ObservableCollection<ViewDefinitionBase>();
    }

    public abstract class ViewDefinitionBase
    {
        public abstract Orientation GetOrientation();
    }

    public class TimelineViewDefinition : ViewDefinitionBase
    {
        public override Orientation GetOrientation()
        {
            return Orientation.Horizontal;
        }
    }

    public class ScheduleViewDataTemplateSelector : DataTemplateSelector
    {
        public virtual DataTemplate SelectTemplate(object item, DependencyObject container, ViewDefinitionBase activeViewDefinition)
        {
            return null;
        }
    }

    public class ResourceGroupDescription : GroupDescription
    {
        public string ResourceType { get; set; }

        public override object GroupNameFromItem(object item, int level, CultureInfo culture)
        {
            return (item as Appointment)?.Resources.FirstOrDefault(r => r.ResourceType == ResourceType);
        }
    }

    public enum FluidContentControlState
    {
        Small,
        Normal,
        Large
    }

    public class DelegateCommand : ICommand
    {
        private readonly Action<object> execute;

        public DelegateCommand(Action<object> execute)
        {
            this.execute = execute;
        }

        /// <summary>
        /// Handlers are dropped and CanExecute is always true. Telerik's DelegateCommand can also
        /// take a canExecute predicate and raises CanExecuteChanged when asked to invalidate.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }
    }

    /// <summary>
    /// Setting these values changes only this object here. In Telerik, the Material theme's brushes
    /// follow the colours and fonts set on Palette.
    /// </summary>
    public class MaterialPalette
    {
        public static MaterialPalette Palette { get; } = new MaterialPalette();

        public Color MainColor { get; set; }
        public Color MarkerColor { get; set; }
        public Color AccentNormalColor { get; set; }
        public Color AccentHoverColor { get; set; }
        public Color AccentPressedColor { get; set; }
        public Color DividerColor { get; set; }
        public Color IconColor { get; set; }
        public Color ValidationColor { get; set; }
        public Color ComplementaryColor { get; set; }
        public Color AlternativeColor { get; set; }
        public Color MarkerInvertedColor { get; set; }
        public Color PrimaryColor { get; set; }
        public Color PrimaryNormalColor { get; set; }
        public Color PrimaryFocusColor { get; set; }
        public Color PrimaryHoverColor { get; set; }
        public Color PrimaryPressedColor { get; set; }
        public Color RippleColor { get; set; }
        public Color ReadOnlyBackgroundColor { get; set; }
        public Color ReadOnlyBorderColor { get; set; }
        public Color DialogBackgroundColor { get; set; }
        public double FontSizeS { get; set; }
        public double FontSize { get; set; }
        public double FontSizeL { get; set; }
        public FontFamily FontFamily { get; set; }
    }
}
