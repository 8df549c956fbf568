/*
 * Holds one selectable colour scheme as plain data, with no logic of its own: a display name,
 * twenty-one colours and four opacities. The colour and opacity names match those of the per-user
 * Settings. Apart from ColorMaterialquote1, the colour names also match the properties of
 * MaterialPalette.
 */
using System.Windows.Media;

namespace Projektmanagement.Klassen
{
    /// <summary>
    /// A named colour palette of the settings screen: the MaterialPalette colours and opacities
    /// that choosing it applies.
    /// </summary>
    public class clsPalette
    {
        public string Name { get; set; }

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
        public Color ColorMaterialquote1 { get; set; }

        /// <summary>
        /// The Settings defaults for these four are 0.87, 0.54, 0.26 and 0.38, in the order
        /// primary, secondary, disabled, divider, all between 0 and 1.
        /// </summary>
        public double PrimaryOpacity { get; set; }
        public double SecondaryOpacity { get; set; }
        public double DisabledOpacity { get; set; }
        public double DividerOpacity { get; set; }
    }
}
