/*
 * Models a project phase as a coloured schedule appointment. Both constructors copy the name and
 * dates into the phase fields and also into the appointment's Subject, Start and End. They then
 * derive the mouse-over and selected brushes by shifting the phase colour by the gap between the
 * theme's normal colour and its hover or pressed colour. The row constructor also picks dark or
 * light text by YIQ brightness and freezes all four brushes. The other constructor takes the base
 * brush and the text colour as given.
 */
using System;
using System.Data;
using System.Windows.Media;
using static Telerik.Windows.Controls.MaterialPalette;

namespace Projektmanagement.Klassen
{
    public class clsPhase : clsCustomAppointment
    {
        private int _projektID;
        private int _id;
        private string _bezeichnung;
        private DateTime _startDatum;
        private DateTime _endDatum;
        private clsCustomGanttTask _ganttViewTask;

        public clsPhase()
        {
        }

        /// <summary>
        /// Reads PhaseID, Bezeichnung, Start, Ende and the nullable ColorCode; a null colour
        /// becomes black.
        /// </summary>
        public clsPhase(int projektID, DataRow dr)
        {
            id = Convert.ToInt32(dr["PhaseID"]);
            bezeichnung = dr["Bezeichnung"].ToString();
            Subject = bezeichnung;
            startDatum = Convert.ToDateTime(dr["Start"]);
            Start = startDatum;
            endDatum = Convert.ToDateTime(dr["Ende"]);
            End = endDatum;
            this.projektID = projektID;
            if (!dr.IsNull("ColorCode"))
            {
                // BrushConverter turns a colour string such as "#3366CC" into a SolidColorBrush.
                colorBrush = (SolidColorBrush)new BrushConverter().ConvertFrom(dr["ColorCode"]);
            }
            else
            {
                colorBrush = (SolidColorBrush)new BrushConverter().ConvertFrom("#000000");
            }

            // getContrastYIQ works on the hex string rather than the brush, so the colour is read
            // again with the same black default.
            string colorCode = dr.IsNull("ColorCode") ? "#000000" : Convert.ToString(dr["ColorCode"]);
            // A brightness of 150 or more counts as a light background and gets near-black text;
            // anything lower gets near-white text. A black phase scores 0, so its text is light.
            textColor = getContrastYIQ(colorCode) >= 150 ? new SolidColorBrush(Color.FromRgb(25, 25, 26)) : new SolidColorBrush(Color.FromRgb(242, 242, 247));
            // Both derived brushes are computed from colorBrush.Color, so colorBrush has to be
            // assigned before these lines.
            colorBrushMouseOver = new SolidColorBrush(GetHoverStateColor(Palette.PrimaryNormalColor, Palette.PrimaryHoverColor, colorBrush.Color));
            colorBrushSelected = new SolidColorBrush(GetHoverStateColor(Palette.PrimaryNormalColor, Palette.PrimaryPressedColor, colorBrush.Color));
            // The refresh builds phases on a worker thread; the UI thread can draw only frozen
            // brushes.
            colorBrush.Freeze();
            textColor.Freeze();
            colorBrushMouseOver.Freeze();
            colorBrushSelected.Freeze();
        }

        /// <summary>
        /// The hover and selected brushes are derived here as in the row constructor, which
        /// requires colorBrush to be non-null.
        /// </summary>
        public clsPhase(int id, int projektID, string bezeichnung, DateTime startDatum, DateTime endDatum, SolidColorBrush colorBrush, SolidColorBrush textColor)
        {
            this.id = id;
            this.bezeichnung = bezeichnung;
            Subject = bezeichnung;
            this.startDatum = startDatum;
            Start = startDatum;
            this.endDatum = endDatum;
            End = endDatum;
            this.projektID = projektID;
            this.colorBrush = colorBrush;
            this.textColor = textColor;
            colorBrushMouseOver = new SolidColorBrush(GetHoverStateColor(Palette.PrimaryNormalColor, Palette.PrimaryHoverColor, colorBrush.Color));
            colorBrushSelected = new SolidColorBrush(GetHoverStateColor(Palette.PrimaryNormalColor, Palette.PrimaryPressedColor, colorBrush.Color));
        }

        #region Properties
        /// <summary>
        /// These setters notify only on a real change. After construction, changing bezeichnung,
        /// startDatum or endDatum does not update the appointment's Subject, Start or End.
        /// </summary>
        public int projektID
        {
            get { return _projektID; }
            set
            {
                if (_projektID != value)
                {
                    _projektID = value;
                    OnPropertyChanged("projektID");
                }
            }
        }

        public int id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyChanged("id");
                }
            }
        }

        public string bezeichnung
        {
            get { return _bezeichnung; }
            set
            {
                if (!string.Equals(_bezeichnung, value, StringComparison.Ordinal))
                {
                    _bezeichnung = value;
                    OnPropertyChanged("bezeichnung");
                }
            }
        }

        public DateTime startDatum
        {
            get { return _startDatum; }
            set
            {
                if (!_startDatum.Equals(value))
                {
                    _startDatum = value;
                    OnPropertyChanged("startDatum");
                }
            }
        }

        public DateTime endDatum
        {
            get { return _endDatum; }
            set
            {
                if (!_endDatum.Equals(value))
                {
                    _endDatum = value;
                    OnPropertyChanged("endDatum");
                }
            }
        }
        /// <summary>
        /// Links the phase to its Gantt task; no code in this class assigns it.
        /// </summary>
        public clsCustomGanttTask ganttViewTask
        {
            get { return _ganttViewTask; }
            set
            {
                if (Equals(_ganttViewTask, value)) return;
                _ganttViewTask = value;
                OnPropertyChanged("ganttViewTask");
            }
        }
        #endregion

        /// <summary>
        /// Removes '#', reads the first six hex digits as red, green and blue, and weights them
        /// 299, 587 and 114 per thousand. The division by 1000 is done on integers, so the result
        /// is a whole number: #808080 gives 128000 / 1000 = 128. A string with fewer than six
        /// digits makes Substring throw.
        /// </summary>
        public float getContrastYIQ(string hexcolor)
        {
            hexcolor = hexcolor.Replace("#", "");
            int r = Convert.ToInt32(hexcolor.Substring(0, 2), 16);
            int g = Convert.ToInt32(hexcolor.Substring(2, 2), 16);
            int b = Convert.ToInt32(hexcolor.Substring(4, 2), 16);
            float yiq = ((r * 299) + (g * 587) + (b * 114)) / 1000;
            return yiq;
        }
        /// <summary>
        /// Both branches add secondColor minus baseColor to each channel of newColor, moving the
        /// phase colour by the same step the theme takes from normal to hover or pressed. For
        /// example, base red 100, second red 80 and new red 50 give 50 - 20 = 30. Alpha comes from
        /// secondColor, not from newColor.
        /// </summary>
        public static Color GetHoverStateColor(Color baseColor, Color secondColor, Color newColor)
        {
            float br = baseColor.R;
            float bg = baseColor.G;
            float bb = baseColor.B;

            float sr = secondColor.R;
            float sg = secondColor.G;
            float sb = secondColor.B;

            float nr = newColor.R;
            float ng = newColor.G;
            float nb = newColor.B;

            float finalR, finalG, finalB;

            if (br > sr)
            {
                finalR = nr - (br - sr);
            }
            else
            {
                finalR = nr + (sr - br);
            }

            if (bg > sg)
            {
                finalG = ng - (bg - sg);
            }
            else
            {
                finalG = ng + (sg - bg);
            }

            if (bb > sb)
            {
                finalB = nb - (bb - sb);
            }
            else
            {
                finalB = nb + (sb - bb);
            }

            // Each channel is kept in 0..255, so dark and light colours stay at the edge.
            return Color.FromArgb(secondColor.A, (byte)Math.Clamp(finalR, 0, 255), (byte)Math.Clamp(finalG, 0, 255), (byte)Math.Clamp(finalB, 0, 255));
        }
    }
}
