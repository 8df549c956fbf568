/*
 * Extends the Telerik appointment with four brushes, for the normal, mouse-over and selected
 * backgrounds and for the text, so templates can bind each appointment's own colours. Every setter
 * compares the new brush with Equals and raises a change notification only when it differs. The
 * name it passes as a string literal must match the property name, or bindings will not update.
 */
using System.Windows.Media;
using Telerik.Windows.Controls.ScheduleView;

namespace Projektmanagement.Klassen
    {
    public class clsCustomAppointment : Appointment
        {
            /// <summary>
            /// All four fields are null until set; clsPhase sets them in its constructors.
            /// </summary>
            private SolidColorBrush _colorBrush;
            private SolidColorBrush _colorBrushMouseOver;
            private SolidColorBrush _colorBrushSelected;
            private SolidColorBrush _textColor;

            public SolidColorBrush colorBrush
            {
                get { return _colorBrush; }
                set
                {
                    // For brushes, Equals compares references, so a new brush of the same colour
                    // still raises the notification.
                    if (Equals(_colorBrush, value)) return;
                    _colorBrush = value;
                    OnPropertyChanged("colorBrush");
                }
            }
            public SolidColorBrush colorBrushMouseOver
            {
                get { return _colorBrushMouseOver; }
                set
                {
                    if (Equals(_colorBrushMouseOver, value)) return;
                    _colorBrushMouseOver = value;
                    OnPropertyChanged("colorBrushMouseOver");
                }
            }
            public SolidColorBrush colorBrushSelected
            {
                get { return _colorBrushSelected; }
                set
                {
                    if (Equals(_colorBrushSelected, value)) return;
                    _colorBrushSelected = value;
                    OnPropertyChanged("colorBrushSelected");
                }
            }
            public SolidColorBrush textColor
            {
                get { return _textColor; }
                set
                {
                    if (Equals(_textColor, value)) return;
                    _textColor = value;
                    OnPropertyChanged("textColor");
                }
            }
        }
    }
