/*
 * Drives an appearance settings screen. It exposes the font sizes and opacities stored in the
 * application settings, a sorted list of installed font families, the twenty colours of the
 * Telerik Material theme palette, and seven built-in colour palettes. The constructor seeds every
 * value by writing backing fields directly, so no setter runs while the instance is being built.
 * Afterwards, setting a colour property stores it and raises PropertyChanged. Once the public
 * Initialized flag is true, the setter also pushes the colour into MaterialPalette.Palette and the
 * matching setting. Selecting a palette copies all its colours through those same setters, and
 * changing a single colour so it no longer matches the selected palette clears the selection and
 * records "Manuell".
 */
using Projektmanagement.Klassen;
using Projektmanagement.Properties;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Telerik.Windows.Controls;


namespace Projektmanagement.ViewModels
{
    /// <summary>
    /// Every setter in this class calls the inherited OnPropertyChanged with nameof(...), so
    /// bindings are told about one property at a time. Nothing here raises a blanket refresh.
    /// </summary>
    public class clsEinstellungenViewModel : clsBaseViewModel
    {
        /// <summary>
        /// Reads the starting state in a fixed order: font sizes, the font list, the current theme
        /// colours, the opacity settings, then the palette list, and finally the selected palette.
        /// The palette lookup must come last, because themePalettes is empty until all seven
        /// entries have been added.
        /// </summary>
        public clsEinstellungenViewModel()
        {
            #region Quellcode

            // Font sizes come straight from the application settings. They have no setter, so
            // within this class they keep these values for the life of the instance.
            mFontSizeS = Projektmanagement.Properties.Settings.Default.FontSizeS;
            mFontSize = Projektmanagement.Properties.Settings.Default.FontSize;
            mFontSizeM = Projektmanagement.Properties.Settings.Default.FontSizeM;
            mFontSizeL = Projektmanagement.Properties.Settings.Default.FontSizeL;
            mFontSizeXL = Projektmanagement.Properties.Settings.Default.FontSizeXL;


            // Collects the Source name of each font family that WPF reports as installed on the
            // system.
            FontFamilies = new ObservableCollection<string>();
            foreach (FontFamily oFam in Fonts.SystemFontFamilies)
            {
                FontFamilies.Add(oFam.Source);
            }
            // After this check the list contains "Roboto" even when it is not installed. The check
            // runs before sorting, so the added entry still ends up in alphabetical position.
            if (!FontFamilies.Contains("Roboto")) { FontFamilies.Add("Roboto"); }

            // Replaces the collection with an alphabetically ordered copy through the FontFamilies
            // setter. The new instance is a different reference, so PropertyChanged is raised. The
            // orderby uses the default string comparer, which is culture-sensitive.
            FontFamilies = new ObservableCollection<string>(from i in FontFamilies orderby i select i);

            // Assigns the backing field directly, so the stored family is neither reapplied to
            // MaterialPalette nor written back to settings during construction. If the saved name
            // is not in FontFamilies, the field still holds it unchanged.
            mselFontFamily = Projektmanagement.Properties.Settings.Default.FontFamily;


            // All twenty colour fields start from whatever MaterialPalette.Palette holds at this
            // moment, not from settings. They are written to the fields, so no setter fires, no
            // setting is touched, and selPalette cannot be cleared by them.
            mMainColor = Telerik.Windows.Controls.MaterialPalette.Palette.MainColor;
            mMarkerColor = Telerik.Windows.Controls.MaterialPalette.Palette.MarkerColor;
            mAccentNormalColor = Telerik.Windows.Controls.MaterialPalette.Palette.AccentNormalColor;
            mAccentHoverColor = Telerik.Windows.Controls.MaterialPalette.Palette.AccentHoverColor;
            mAccentPressedColor = Telerik.Windows.Controls.MaterialPalette.Palette.AccentPressedColor;
            mDividerColorT = Telerik.Windows.Controls.MaterialPalette.Palette.DividerColor;
            mIconColor = Telerik.Windows.Controls.MaterialPalette.Palette.IconColor;
            mValidationColor = Telerik.Windows.Controls.MaterialPalette.Palette.ValidationColor;
            mComplementaryColor = Telerik.Windows.Controls.MaterialPalette.Palette.ComplementaryColor;
            mAlternativeColor = Telerik.Windows.Controls.MaterialPalette.Palette.AlternativeColor;
            mMarkerInvertedColor = Telerik.Windows.Controls.MaterialPalette.Palette.MarkerInvertedColor;

            // The Primary* group is read from the live palette just like the group above.
            mPrimaryColor = Telerik.Windows.Controls.MaterialPalette.Palette.PrimaryColor;
            mPrimaryNormalColor = Telerik.Windows.Controls.MaterialPalette.Palette.PrimaryNormalColor;
            mPrimaryFocusColor = Telerik.Windows.Controls.MaterialPalette.Palette.PrimaryFocusColor;
            mPrimaryHoverColor = Telerik.Windows.Controls.MaterialPalette.Palette.PrimaryHoverColor;
            mPrimaryPressedColor = Telerik.Windows.Controls.MaterialPalette.Palette.PrimaryPressedColor;

            // Ripple, read-only and dialog colours complete the twenty values that
            // onselPalettechanged later overwrites one by one.
            mRippleColor = Telerik.Windows.Controls.MaterialPalette.Palette.RippleColor;
            mReadOnlyBackgroundColor = Telerik.Windows.Controls.MaterialPalette.Palette.ReadOnlyBackgroundColor;
            mReadOnlyBorderColor = Telerik.Windows.Controls.MaterialPalette.Palette.ReadOnlyBorderColor;
            mDialogBackgroundColor = Telerik.Windows.Controls.MaterialPalette.Palette.DialogBackgroundColor;

            // Unlike the colours, the opacities come from settings. Later, only applying a palette
            // overwrites them.
            mPrimaryOpacity = Projektmanagement.Properties.Settings.Default.PrimaryOpacity;
            mSecondaryOpacity = Projektmanagement.Properties.Settings.Default.SecondaryOpacity;
            mDisabledOpacity = Projektmanagement.Properties.Settings.Default.DisabledOpacity;
            mDividerOpacity = Projektmanagement.Properties.Settings.Default.DividerOpacity;


            // Must be filled with every built-in palette before mselPalette is looked up at the
            // end of the constructor.
            themePalettes = new ObservableCollection<clsPalette>();


            // Each colour string uses the #AARRGGBB form. ColorConverter.ConvertFromString returns
            // an object, hence the cast to Color, and a malformed string would make it throw and
            // abort construction. For example, ReadOnlyBackgroundColor "#00FFFFFF" has alpha 00
            // and is therefore fully transparent. Every built-in palette uses the same four
            // opacities: 0.87, 0.54, 0.26 and 0.38.
            var pal1 = new clsPalette() { Name = "Standard", MainColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), MarkerColor = (Color)ColorConverter.ConvertFromString("#FF000000"), AccentNormalColor = (Color)ColorConverter.ConvertFromString("#FFFFAB40"), AccentHoverColor = (Color)ColorConverter.ConvertFromString("#FFFFD180"), AccentPressedColor = (Color)ColorConverter.ConvertFromString("#FFFF9100"), DividerColor = (Color)ColorConverter.ConvertFromString("#1F000000"), IconColor = (Color)ColorConverter.ConvertFromString("#FF000000"), ValidationColor = (Color)ColorConverter.ConvertFromString("#FFD50000"), ComplementaryColor = (Color)ColorConverter.ConvertFromString("#FFE0E0E0"), AlternativeColor = (Color)ColorConverter.ConvertFromString("#FFF5F5F5"), MarkerInvertedColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), PrimaryColor = (Color)ColorConverter.ConvertFromString("#FFFAFAFA"), PrimaryNormalColor = (Color)ColorConverter.ConvertFromString("#FF746FDA"), PrimaryFocusColor = (Color)ColorConverter.ConvertFromString("#FF5E58D7"), PrimaryHoverColor = (Color)ColorConverter.ConvertFromString("#FF534DD2"), PrimaryPressedColor = (Color)ColorConverter.ConvertFromString("#FF4740ce"), RippleColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), ReadOnlyBackgroundColor = (Color)ColorConverter.ConvertFromString("#00FFFFFF"), ReadOnlyBorderColor = (Color)ColorConverter.ConvertFromString("#FFABABAB"), DialogBackgroundColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), ColorMaterialquote1 = (Color)ColorConverter.ConvertFromString("#FFE0E0E0"), PrimaryOpacity = 0.87, SecondaryOpacity = 0.54, DisabledOpacity = 0.26, DividerOpacity = 0.38 };
            themePalettes.Add(pal1);

            // This dark palette differs from Standard in its main, marker, accent, icon,
            // validation, complementary, alternative, primary and dialog colours. It keeps the
            // same MarkerInverted, Ripple and read-only colours and the same opacities.
            var pal2 = new clsPalette()
            {
                Name = "StandardDark",
                MainColor = (Color)ColorConverter.ConvertFromString("#FF303030"),
                MarkerColor = (Color)ColorConverter.ConvertFromString("#FFF1F1F1"),
                AccentNormalColor = (Color)ColorConverter.ConvertFromString("#FFC87D1F"),
                AccentHoverColor = (Color)ColorConverter.ConvertFromString("#FFFFD68F"),
                AccentPressedColor = (Color)ColorConverter.ConvertFromString("#FFFFA939"),
                DividerColor = (Color)ColorConverter.ConvertFromString("#1FFFFFFF"),
                IconColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"),
                ValidationColor = (Color)ColorConverter.ConvertFromString("#FFCF6679"),
                ComplementaryColor = (Color)ColorConverter.ConvertFromString("#FF171717"),
                AlternativeColor = (Color)ColorConverter.ConvertFromString("#FF212121"),
                MarkerInvertedColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"),
                PrimaryColor = (Color)ColorConverter.ConvertFromString("#FF292929"),
                PrimaryNormalColor = (Color)ColorConverter.ConvertFromString("#FF837FE0"),
                PrimaryFocusColor = (Color)ColorConverter.ConvertFromString("#FF6963D9"),
                PrimaryHoverColor = (Color)ColorConverter.ConvertFromString("#FF6964D1"),
                PrimaryPressedColor = (Color)ColorConverter.ConvertFromString("#FF564FD4"),
                RippleColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"),
                ReadOnlyBackgroundColor = (Color)ColorConverter.ConvertFromString("#00FFFFFF"),
                ReadOnlyBorderColor = (Color)ColorConverter.ConvertFromString("#FFABABAB"),
                DialogBackgroundColor = (Color)ColorConverter.ConvertFromString("#FF262626"),
                ColorMaterialquote1 = (Color)ColorConverter.ConvertFromString("#FF949494"),
                PrimaryOpacity = 0.87,
                SecondaryOpacity = 0.54,
                DisabledOpacity = 0.26,
                DividerOpacity = 0.38
            };
            // themePalettes keeps insertion order: Standard, StandardDark, Blau, Pink, Grün, Grau,
            // Orange.
            themePalettes.Add(pal2);

            // Blau, Pink, Grün, Grau and Orange share the light base colours of Standard, such as
            // MainColor "#FFFFFFFF" and PrimaryColor "#FFFAFAFA". Among these five palettes, only
            // the three Accent* and four Primary Normal/Focus/Hover/Pressed values differ. Blau
            // even reuses Standard's accent colours, so switching from Standard to Blau changes
            // only the four primary shades.
            var pal3 = new clsPalette() { Name = "Blau", AccentNormalColor = (Color)ColorConverter.ConvertFromString("#FFFFAB40"), AccentHoverColor = (Color)ColorConverter.ConvertFromString("#FFFFD180"), AccentPressedColor = (Color)ColorConverter.ConvertFromString("#FFFF9100"), DividerColor = (Color)ColorConverter.ConvertFromString("#1F000000"), IconColor = (Color)ColorConverter.ConvertFromString("#FF000000"), MainColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), MarkerColor = (Color)ColorConverter.ConvertFromString("#FF000000"), ValidationColor = (Color)ColorConverter.ConvertFromString("#FFD50000"), ComplementaryColor = (Color)ColorConverter.ConvertFromString("#FFE0E0E0"), AlternativeColor = (Color)ColorConverter.ConvertFromString("#FFF5F5F5"), MarkerInvertedColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), PrimaryColor = (Color)ColorConverter.ConvertFromString("#FFFAFAFA"), PrimaryNormalColor = (Color)ColorConverter.ConvertFromString("#FF3F51B5"), PrimaryFocusColor = (Color)ColorConverter.ConvertFromString("#FF9FA8DA"), PrimaryHoverColor = (Color)ColorConverter.ConvertFromString("#FF303F9F"), PrimaryPressedColor = (Color)ColorConverter.ConvertFromString("#FF1A237E"), RippleColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), ReadOnlyBackgroundColor = (Color)ColorConverter.ConvertFromString("#00FFFFFF"), ReadOnlyBorderColor = (Color)ColorConverter.ConvertFromString("#FFABABAB"), DialogBackgroundColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), ColorMaterialquote1 = (Color)ColorConverter.ConvertFromString("#FFE0E0E0"), PrimaryOpacity = 0.87, SecondaryOpacity = 0.54, DisabledOpacity = 0.26, DividerOpacity = 0.38 };
            themePalettes.Add(pal3);
            // Switching from Blau to Pink runs all twenty colour setters, but only the seven that
            // differ pass their != check. Only those seven are stored, announced and, when
            // Initialized is true, pushed to MaterialPalette and settings.
            var pal4 = new clsPalette() { Name = "Pink", AccentNormalColor = (Color)ColorConverter.ConvertFromString("#FF448AFF"), AccentHoverColor = (Color)ColorConverter.ConvertFromString("#FF82B1FF"), AccentPressedColor = (Color)ColorConverter.ConvertFromString("#FF2979FF"), DividerColor = (Color)ColorConverter.ConvertFromString("#1F000000"), IconColor = (Color)ColorConverter.ConvertFromString("#FF000000"), MainColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), MarkerColor = (Color)ColorConverter.ConvertFromString("#FF000000"), ValidationColor = (Color)ColorConverter.ConvertFromString("#FFD50000"), ComplementaryColor = (Color)ColorConverter.ConvertFromString("#FFE0E0E0"), AlternativeColor = (Color)ColorConverter.ConvertFromString("#FFF5F5F5"), MarkerInvertedColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), PrimaryColor = (Color)ColorConverter.ConvertFromString("#FFFAFAFA"), PrimaryNormalColor = (Color)ColorConverter.ConvertFromString("#FFE91E63"), PrimaryFocusColor = (Color)ColorConverter.ConvertFromString("#FFF48FB1"), PrimaryHoverColor = (Color)ColorConverter.ConvertFromString("#FFC2185B"), PrimaryPressedColor = (Color)ColorConverter.ConvertFromString("#FF880E4F"), RippleColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), ReadOnlyBackgroundColor = (Color)ColorConverter.ConvertFromString("#00FFFFFF"), ReadOnlyBorderColor = (Color)ColorConverter.ConvertFromString("#FFABABAB"), DialogBackgroundColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), ColorMaterialquote1 = (Color)ColorConverter.ConvertFromString("#FFE0E0E0"), PrimaryOpacity = 0.87, SecondaryOpacity = 0.54, DisabledOpacity = 0.26, DividerOpacity = 0.38 };
            themePalettes.Add(pal4);

            // Palette names are later compared with == against the StandardPalette setting. That
            // is an exact, case-sensitive match, including the umlaut in this one.
            var pal5 = new clsPalette() { Name = "Grün", AccentNormalColor = (Color)ColorConverter.ConvertFromString("#FFFF5252"), AccentHoverColor = (Color)ColorConverter.ConvertFromString("#FFFF8A80"), AccentPressedColor = (Color)ColorConverter.ConvertFromString("#FFFF1744"), DividerColor = (Color)ColorConverter.ConvertFromString("#1F000000"), IconColor = (Color)ColorConverter.ConvertFromString("#FF000000"), MainColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), MarkerColor = (Color)ColorConverter.ConvertFromString("#FF000000"), ValidationColor = (Color)ColorConverter.ConvertFromString("#FFD50000"), ComplementaryColor = (Color)ColorConverter.ConvertFromString("#FFE0E0E0"), AlternativeColor = (Color)ColorConverter.ConvertFromString("#FFF5F5F5"), MarkerInvertedColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), PrimaryColor = (Color)ColorConverter.ConvertFromString("#FFFAFAFA"), PrimaryNormalColor = (Color)ColorConverter.ConvertFromString("#FF009688"), PrimaryFocusColor = (Color)ColorConverter.ConvertFromString("#FF80CBC4"), PrimaryHoverColor = (Color)ColorConverter.ConvertFromString("#FF00796B"), PrimaryPressedColor = (Color)ColorConverter.ConvertFromString("#FF004D40"), RippleColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), ReadOnlyBackgroundColor = (Color)ColorConverter.ConvertFromString("#00FFFFFF"), ReadOnlyBorderColor = (Color)ColorConverter.ConvertFromString("#FFABABAB"), DialogBackgroundColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), ColorMaterialquote1 = (Color)ColorConverter.ConvertFromString("#FFE0E0E0"), PrimaryOpacity = 0.87, SecondaryOpacity = 0.54, DisabledOpacity = 0.26, DividerOpacity = 0.38 };
            themePalettes.Add(pal5);

            // With duplicate names, the lookup at the end of the constructor would restore only
            // the first match. The seven names here are all distinct.
            var pal6 = new clsPalette() { Name = "Grau", AccentNormalColor = (Color)ColorConverter.ConvertFromString("#FF69F0AE"), AccentHoverColor = (Color)ColorConverter.ConvertFromString("#FFB9F6CA"), AccentPressedColor = (Color)ColorConverter.ConvertFromString("#FF00E676"), DividerColor = (Color)ColorConverter.ConvertFromString("#1F000000"), IconColor = (Color)ColorConverter.ConvertFromString("#FF000000"), MainColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), MarkerColor = (Color)ColorConverter.ConvertFromString("#FF000000"), ValidationColor = (Color)ColorConverter.ConvertFromString("#FFD50000"), ComplementaryColor = (Color)ColorConverter.ConvertFromString("#FFE0E0E0"), AlternativeColor = (Color)ColorConverter.ConvertFromString("#FFF5F5F5"), MarkerInvertedColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), PrimaryColor = (Color)ColorConverter.ConvertFromString("#FFFAFAFA"), PrimaryNormalColor = (Color)ColorConverter.ConvertFromString("#FF607D8B"), PrimaryFocusColor = (Color)ColorConverter.ConvertFromString("#FFB0BEC5"), PrimaryHoverColor = (Color)ColorConverter.ConvertFromString("#FF455A64"), PrimaryPressedColor = (Color)ColorConverter.ConvertFromString("#FF263238"), RippleColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), ReadOnlyBackgroundColor = (Color)ColorConverter.ConvertFromString("#00FFFFFF"), ReadOnlyBorderColor = (Color)ColorConverter.ConvertFromString("#FFABABAB"), DialogBackgroundColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), ColorMaterialquote1 = (Color)ColorConverter.ConvertFromString("#FFE0E0E0"), PrimaryOpacity = 0.87, SecondaryOpacity = 0.54, DisabledOpacity = 0.26, DividerOpacity = 0.38 };
            themePalettes.Add(pal6);

            // Last built-in entry. A palette added after the lookup below could never be restored
            // from the StandardPalette setting at startup.
            var pal7 = new clsPalette() { Name = "Orange", AccentNormalColor = (Color)ColorConverter.ConvertFromString("#FFFF4081"), AccentHoverColor = (Color)ColorConverter.ConvertFromString("#FFFF80AB"), AccentPressedColor = (Color)ColorConverter.ConvertFromString("#FFF50057"), DividerColor = (Color)ColorConverter.ConvertFromString("#1F000000"), IconColor = (Color)ColorConverter.ConvertFromString("#FF000000"), MainColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), MarkerColor = (Color)ColorConverter.ConvertFromString("#FF000000"), ValidationColor = (Color)ColorConverter.ConvertFromString("#FFD50000"), ComplementaryColor = (Color)ColorConverter.ConvertFromString("#FFE0E0E0"), AlternativeColor = (Color)ColorConverter.ConvertFromString("#FFF5F5F5"), MarkerInvertedColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), PrimaryColor = (Color)ColorConverter.ConvertFromString("#FFFAFAFA"), PrimaryNormalColor = (Color)ColorConverter.ConvertFromString("#FFFF9800"), PrimaryFocusColor = (Color)ColorConverter.ConvertFromString("#FFFFCC80"), PrimaryHoverColor = (Color)ColorConverter.ConvertFromString("#FFF57C00"), PrimaryPressedColor = (Color)ColorConverter.ConvertFromString("#FFE65100"), RippleColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), ReadOnlyBackgroundColor = (Color)ColorConverter.ConvertFromString("#00FFFFFF"), ReadOnlyBorderColor = (Color)ColorConverter.ConvertFromString("#FFABABAB"), DialogBackgroundColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"), ColorMaterialquote1 = (Color)ColorConverter.ConvertFromString("#FFE0E0E0"), PrimaryOpacity = 0.87, SecondaryOpacity = 0.54, DisabledOpacity = 0.26, DividerOpacity = 0.38 };
            themePalettes.Add(pal7);

            // Restores the saved selection by name. FirstOrDefault yields null when no name
            // matches, for example when the setting holds "Manuell" after a manual colour change,
            // so selPalette then starts empty. The field is set directly, so the palette's colours
            // are not applied here. The colours shown are the ones read from MaterialPalette
            // above, even if they differ from the named palette.
            mselPalette = themePalettes.Where(p => p.Name == Projektmanagement.Properties.Settings.Default.StandardPalette).FirstOrDefault();

            #endregion
        }

        #region Properties

        #region --> Font-Size

        /// <summary>
        /// Filled once in the constructor. No member of this class changes it afterwards.
        /// </summary>
        private Double mFontSizeS;
        /// <summary>
        /// Getter only, with no change notification, because the value never changes within this
        /// instance.
        /// </summary>
        public Double FontSizeS
        {
            get { return mFontSizeS; }
        }

        private Double mFontSize;
        /// <summary>
        /// Same pattern as FontSizeS: the settings value captured at construction.
        /// </summary>
        public Double FontSize
        {
            get { return mFontSize; }
        }

        private Double mFontSizeM;
        public Double FontSizeM
        {
            get { return mFontSizeM; }
        }

        private Double mFontSizeL;
        public Double FontSizeL
        {
            get { return mFontSizeL; }
        }

        private Double mFontSizeXL;
        public Double FontSizeXL
        {
            get { return mFontSizeXL; }
        }

        #endregion

        #region --> Fontfamily

        /// <summary>
        /// Hides the backing field from the debugger's variable windows, so only the FontFamilies
        /// property is listed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObservableCollection<string> mFontFamilies;
        public ObservableCollection<string> FontFamilies
        {
            get => mFontFamilies;

            set
            {
                // Equals(object, object) on two collections compares references. Assigning the
                // same instance is ignored, while a new instance with identical content still
                // raises PropertyChanged, as happens when the constructor sorts the list.
                if (Equals(FontFamilies, value))
                    return;

                mFontFamilies = value;
                OnPropertyChanged(nameof(FontFamilies));
            }
        }

        /// <summary>
        /// Public backing field. Writing it directly, as the constructor does, skips the
        /// notification, the theme update and the settings write that the selFontFamily setter
        /// performs.
        /// </summary>
        public string mselFontFamily;
        public string selFontFamily
        {
            set
            {
                // Strings compare by value, so reselecting the current family does nothing at all.
                if (value != mselFontFamily)
                {
                    mselFontFamily = value;
                    OnPropertyChanged(nameof(selFontFamily));
                    // Applies the family to the shared Telerik Material palette immediately.
                    // Unlike the colour setters, this does not wait for Initialized.
                    MaterialPalette.Palette.FontFamily = new FontFamily(mselFontFamily);
                    // Saves the name so that a later instance of this view model starts with the
                    // same selection.
                    Properties.Settings.Default.FontFamily = mselFontFamily;
                }
            }
            get { return mselFontFamily; }
        }

        #endregion

        #region --> Farben

        #region *** Main ***
        /// <summary>
        /// Every colour property below follows the same sequence of steps. MainColor is described
        /// in full, and the others note only what differs.
        /// </summary>
        private Color mMainColor;
        public Color MainColor
        {
            // Order matters. First the field is stored and PropertyChanged is raised, in every
            // case. Only when Initialized is true is the colour applied to
            // MaterialPalette.Palette, saved to settings and compared with the selected palette.
            // Values assigned while Initialized is false therefore show in the view but leave the
            // theme and settings untouched.
            set
            {
                if (value != mMainColor)
                {
                    mMainColor = value;
                    OnPropertyChanged(nameof(MainColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.MainColor = mMainColor;
                        // The setting receives the colour's string form, while the palette
                        // comparison below uses the Color value itself.
                        Properties.Settings.Default.MainColor = mMainColor.ToString();
                        // If the new colour no longer equals the selected palette's MainColor, the
                        // selection is cleared, and onselPalettechanged then writes "Manuell" to
                        // StandardPalette. When the change comes from applying a palette,
                        // mselPalette already holds that palette and the colours match, so the
                        // selection survives. Example: with Pink selected, setting MainColor to
                        // "#FF000000" differs from Pink's "#FFFFFFFF" and drops the selection.
                        if (selPalette != null)
                        {
                            if (selPalette.MainColor != mMainColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mMainColor; }
        }
        #endregion
        #region *** Marker ***
        private Color mMarkerColor;
        /// <summary>
        /// Same sequence as MainColor, targeting MaterialPalette.Palette.MarkerColor and the
        /// MarkerColor setting.
        /// </summary>
        public Color MarkerColor
        {
            set
            {
                if (value != mMarkerColor)
                {
                    mMarkerColor = value;
                    OnPropertyChanged(nameof(MarkerColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.MarkerColor = mMarkerColor;
                        Properties.Settings.Default.MarkerColor = mMarkerColor.ToString();
                        if (selPalette != null)
                        {
                            // A mismatch with the palette's MarkerColor deselects the palette,
                            // exactly as for MainColor.
                            if (selPalette.MarkerColor != mMarkerColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mMarkerColor; }
        }
        #endregion
        #region *** AccentNormal ***
        private Color mAccentNormalColor;
        /// <summary>
        /// Switching between Standard and Blau leaves this colour unchanged, because both use
        /// "#FFFFAB40". The setter's != check then skips all work.
        /// </summary>
        public Color AccentNormalColor
        {
            set
            {
                if (value != mAccentNormalColor)
                {
                    mAccentNormalColor = value;
                    OnPropertyChanged(nameof(AccentNormalColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.AccentNormalColor = mAccentNormalColor;
                        Properties.Settings.Default.AccentNormalColor = mAccentNormalColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.AccentNormalColor != mAccentNormalColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mAccentNormalColor; }
        }
        #endregion
        #region *** AccentHover ***
        private Color mAccentHoverColor;
        /// <summary>
        /// Part of the accent group that differs between the five light colour palettes.
        /// </summary>
        public Color AccentHoverColor
        {
            set
            {
                if (value != mAccentHoverColor)
                {
                    mAccentHoverColor = value;
                    OnPropertyChanged(nameof(AccentHoverColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.AccentHoverColor = mAccentHoverColor;
                        Properties.Settings.Default.AccentHoverColor = mAccentHoverColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.AccentHoverColor != mAccentHoverColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mAccentHoverColor; }
        }
        #endregion
        #region *** AccentPressed ***
        private Color mAccentPressedColor;
        /// <summary>
        /// Like the other accent colours, it reaches MaterialPalette only while Initialized is
        /// true.
        /// </summary>
        public Color AccentPressedColor
        {
            set
            {
                if (value != mAccentPressedColor)
                {
                    mAccentPressedColor = value;
                    OnPropertyChanged(nameof(AccentPressedColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.AccentPressedColor = mAccentPressedColor;
                        Properties.Settings.Default.AccentPressedColor = mAccentPressedColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.AccentPressedColor != mAccentPressedColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mAccentPressedColor; }
        }
        #endregion
        #region *** Divider ***
        private Color mDividerColorT;
        /// <summary>
        /// Unlike the other colours, both the field update and the notification sit inside the
        /// Initialized check. An assignment made while Initialized is false is dropped entirely,
        /// and the getter keeps returning the previous value. DividerColorT maps to the
        /// DividerColor members of MaterialPalette, the settings and clsPalette.
        /// </summary>
        public Color DividerColorT
        {
            set
            {
                // The static Color.Equals compares the two values, so an equal value returns
                // before anything else runs.
                if (System.Windows.Media.Color.Equals(mDividerColorT, value)) return;
                // Example: applying StandardDark while Initialized is false updates MainColor and
                // the other colours in this view model, but DividerColorT keeps the old divider
                // colour.
                if (Initialized == true)
                {
                    if (value != mDividerColorT)
                    {
                        mDividerColorT = value;
                        OnPropertyChanged(nameof(DividerColorT));
                        MaterialPalette.Palette.DividerColor = mDividerColorT;
                        Properties.Settings.Default.DividerColor = mDividerColorT.ToString();
                        if (selPalette != null)
                        {
                            // The comparison uses the palette's DividerColor, the member that
                            // onselPalettechanged copies into DividerColorT.
                            if (selPalette.DividerColor != mDividerColorT)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mDividerColorT; }
        }
        #endregion
        #region *** Icon ***
        private Color mIconColor;
        /// <summary>
        /// Standard and the five light colour palettes use "#FF000000" here and StandardDark uses
        /// "#FFFFFFFF". Only switches to or from the dark palette change it.
        /// </summary>
        public Color IconColor
        {
            set
            {
                if (value != mIconColor)
                {
                    mIconColor = value;
                    OnPropertyChanged(nameof(IconColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.IconColor = mIconColor;
                        Properties.Settings.Default.IconColor = mIconColor.ToString();
                        if (selPalette != null)
                        {
                            // Deselection compares against selPalette.IconColor, the same member
                            // that onselPalettechanged copies into this property.
                            if (selPalette.IconColor != mIconColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mIconColor; }
        }
        #endregion
        #region *** ValidationColor ***
        private Color mValidationColor;
        public Color ValidationColor
        {
            set
            {
                if (value != mValidationColor)
                {
                    mValidationColor = value;
                    OnPropertyChanged(nameof(ValidationColor));
                    if (Initialized == true)
                    {
                        // MaterialPalette.Palette is a static instance, so the change affects
                        // everything that reads it, not only the bindings of this view model.
                        MaterialPalette.Palette.ValidationColor = mValidationColor;
                        Properties.Settings.Default.ValidationColor = mValidationColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.ValidationColor != mValidationColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mValidationColor; }
        }
        #endregion
        #region *** ComplementaryColor ***
        private Color mComplementaryColor;
        /// <summary>
        /// Same sequence as MainColor, targeting the ComplementaryColor palette and setting
        /// entries.
        /// </summary>
        public Color ComplementaryColor
        {
            set
            {
                if (value != mComplementaryColor)
                {
                    mComplementaryColor = value;
                    OnPropertyChanged(nameof(ComplementaryColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.ComplementaryColor = mComplementaryColor;
                        Properties.Settings.Default.ComplementaryColor = mComplementaryColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.ComplementaryColor != mComplementaryColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mComplementaryColor; }
        }
        #endregion
        #region *** AlternativeColor ***
        private Color mAlternativeColor;
        /// <summary>
        /// Same sequence as MainColor, targeting the AlternativeColor palette and setting entries.
        /// </summary>
        public Color AlternativeColor
        {
            set
            {
                if (value != mAlternativeColor)
                {
                    mAlternativeColor = value;
                    OnPropertyChanged(nameof(AlternativeColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.AlternativeColor = mAlternativeColor;
                        Properties.Settings.Default.AlternativeColor = mAlternativeColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.AlternativeColor != mAlternativeColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mAlternativeColor; }
        }
        #endregion
        #region *** MarkerInvertedColor ***
        private Color mMarkerInvertedColor;
        /// <summary>
        /// Every built-in palette sets "#FFFFFFFF" here, so applying a palette changes this value
        /// only after a manual edit. Such a manual edit, by the check below, also deselects the
        /// palette.
        /// </summary>
        public Color MarkerInvertedColor
        {
            set
            {
                if (value != mMarkerInvertedColor)
                {
                    mMarkerInvertedColor = value;
                    OnPropertyChanged(nameof(MarkerInvertedColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.MarkerInvertedColor = mMarkerInvertedColor;
                        Properties.Settings.Default.MarkerInvertedColor = mMarkerInvertedColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.MarkerInvertedColor != mMarkerInvertedColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mMarkerInvertedColor; }
        }
        #endregion
        #region *** PrimaryColor ***
        private Color mPrimaryColor;
        /// <summary>
        /// Distinct from PrimaryNormalColor and its Focus/Hover/Pressed siblings. Only StandardDark
        /// uses a different value from the light palettes' "#FFFAFAFA".
        /// </summary>
        public Color PrimaryColor
        {
            set
            {
                if (value != mPrimaryColor)
                {
                    mPrimaryColor = value;
                    OnPropertyChanged(nameof(PrimaryColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.PrimaryColor = mPrimaryColor;
                        Properties.Settings.Default.PrimaryColor = mPrimaryColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.PrimaryColor != mPrimaryColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mPrimaryColor; }
        }
        #endregion
        #region *** PrimaryNormal ***
        private Color mPrimaryNormalColor;
        /// <summary>
        /// Example: going from Standard to Blau changes this from "#FF746FDA" to "#FF3F51B5". With
        /// Initialized true, that value is pushed to MaterialPalette and saved, and the selection
        /// stays because it matches Blau.
        /// </summary>
        public Color PrimaryNormalColor
        {
            set
            {
                if (value != mPrimaryNormalColor)
                {
                    mPrimaryNormalColor = value;
                    OnPropertyChanged(nameof(PrimaryNormalColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.PrimaryNormalColor = mPrimaryNormalColor;
                        Properties.Settings.Default.PrimaryNormalColor = mPrimaryNormalColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.PrimaryNormalColor != mPrimaryNormalColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mPrimaryNormalColor; }
        }
        #endregion
        #region *** PrimaryFocus ***
        private Color mPrimaryFocusColor;
        /// <summary>
        /// Changes with every built-in palette switch, as each palette defines its own focus shade.
        /// </summary>
        public Color PrimaryFocusColor
        {
            set
            {
                if (value != mPrimaryFocusColor)
                {
                    mPrimaryFocusColor = value;
                    OnPropertyChanged(nameof(PrimaryFocusColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.PrimaryFocusColor = mPrimaryFocusColor;
                        Properties.Settings.Default.PrimaryFocusColor = mPrimaryFocusColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.PrimaryFocusColor != mPrimaryFocusColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mPrimaryFocusColor; }
        }
        #endregion
        #region *** PrimaryHover ***
        private Color mPrimaryHoverColor;
        /// <summary>
        /// Same sequence as MainColor, targeting the PrimaryHoverColor palette and setting entries.
        /// </summary>
        public Color PrimaryHoverColor
        {
            set
            {
                if (value != mPrimaryHoverColor)
                {
                    mPrimaryHoverColor = value;
                    OnPropertyChanged(nameof(PrimaryHoverColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.PrimaryHoverColor = mPrimaryHoverColor;
                        Properties.Settings.Default.PrimaryHoverColor = mPrimaryHoverColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.PrimaryHoverColor != mPrimaryHoverColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mPrimaryHoverColor; }
        }
        #endregion
        #region *** PrimaryPressed ***
        private Color mPrimaryPressedColor;
        /// <summary>
        /// Same sequence as MainColor, targeting the PrimaryPressedColor palette and setting
        /// entries.
        /// </summary>
        public Color PrimaryPressedColor
        {
            set
            {
                if (value != mPrimaryPressedColor)
                {
                    mPrimaryPressedColor = value;
                    OnPropertyChanged(nameof(PrimaryPressedColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.PrimaryPressedColor = mPrimaryPressedColor;
                        Properties.Settings.Default.PrimaryPressedColor = mPrimaryPressedColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.PrimaryPressedColor != mPrimaryPressedColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mPrimaryPressedColor; }
        }
        #endregion
        #region *** RippleColor ***
        private Color mRippleColor;
        /// <summary>
        /// All built-in palettes use "#FFFFFFFF", so only a manual edit changes this colour, and
        /// that edit clears any selected palette.
        /// </summary>
        public Color RippleColor
        {
            set
            {
                if (value != mRippleColor)
                {
                    mRippleColor = value;
                    OnPropertyChanged(nameof(RippleColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.RippleColor = mRippleColor;
                        Properties.Settings.Default.RippleColor = mRippleColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.RippleColor != mRippleColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mRippleColor; }
        }
        #endregion
        #region *** ReadOnlyBackgroundColor ***
        private Color mReadOnlyBackgroundColor;
        /// <summary>
        /// All built-in palettes use the fully transparent "#00FFFFFF" here.
        /// </summary>
        public Color ReadOnlyBackgroundColor
        {
            set
            {
                if (value != mReadOnlyBackgroundColor)
                {
                    mReadOnlyBackgroundColor = value;
                    OnPropertyChanged(nameof(ReadOnlyBackgroundColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.ReadOnlyBackgroundColor = mReadOnlyBackgroundColor;
                        Properties.Settings.Default.ReadOnlyBackgroundColor = mReadOnlyBackgroundColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.ReadOnlyBackgroundColor != mReadOnlyBackgroundColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mReadOnlyBackgroundColor; }
        }
        #endregion
        #region *** ReadOnlyBorderColor ***
        private Color mReadOnlyBorderColor;
        /// <summary>
        /// All built-in palettes share "#FFABABAB", so palette switches never trigger this setter's
        /// work.
        /// </summary>
        public Color ReadOnlyBorderColor
        {
            set
            {
                if (value != mReadOnlyBorderColor)
                {
                    mReadOnlyBorderColor = value;
                    OnPropertyChanged(nameof(ReadOnlyBorderColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.ReadOnlyBorderColor = mReadOnlyBorderColor;
                        Properties.Settings.Default.ReadOnlyBorderColor = mReadOnlyBorderColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.ReadOnlyBorderColor != mReadOnlyBorderColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mReadOnlyBorderColor; }
        }
        #endregion
        #region *** DialogBackgroundColor ***
        private Color mDialogBackgroundColor;
        /// <summary>
        /// "#FFFFFFFF" in the light palettes and "#FF262626" in StandardDark.
        /// </summary>
        public Color DialogBackgroundColor
        {
            set
            {
                if (value != mDialogBackgroundColor)
                {
                    mDialogBackgroundColor = value;
                    OnPropertyChanged(nameof(DialogBackgroundColor));
                    if (Initialized == true)
                    {
                        MaterialPalette.Palette.DialogBackgroundColor = mDialogBackgroundColor;
                        Properties.Settings.Default.DialogBackgroundColor = mDialogBackgroundColor.ToString();
                        if (selPalette != null)
                        {
                            if (selPalette.DialogBackgroundColor != mDialogBackgroundColor)
                                selPalette = null;
                        }
                    }
                }
            }
            get { return mDialogBackgroundColor; }
        }
        #endregion
        #endregion

        #region --> Opacity

        /// <summary>
        /// Getter only. onselPalettechanged replaces the field directly, which raises no
        /// PropertyChanged, and this class writes the value neither to settings nor to
        /// MaterialPalette.
        /// </summary>
        private Double mPrimaryOpacity;
        public Double PrimaryOpacity
        {
            get { return mPrimaryOpacity; }
        }

        private Double mSecondaryOpacity;
        /// <summary>
        /// Same handling as PrimaryOpacity.
        /// </summary>
        public Double SecondaryOpacity
        {
            get { return mSecondaryOpacity; }
        }

        private Double mDisabledOpacity;
        public Double DisabledOpacity
        {
            get { return mDisabledOpacity; }
        }

        private Double mDividerOpacity;
        public Double DividerOpacity
        {
            get { return mDividerOpacity; }
        }
        #endregion

        #region --> Paletten
        /// <summary>
        /// Hides the backing field from the debugger's variable windows, as for FontFamilies.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObservableCollection<clsPalette> mthemePalettes;
        public ObservableCollection<clsPalette> themePalettes
        {
            get => mthemePalettes;

            set
            {
                // Reference comparison, as in FontFamilies: only a different collection instance
                // raises PropertyChanged.
                if (Equals(themePalettes, value))
                    return;

                mthemePalettes = value;
                OnPropertyChanged(nameof(themePalettes));
            }
        }

        /// <summary>
        /// Null means no built-in palette is selected. That is the case after any colour diverges
        /// from the selected palette, and at startup when the saved name matches none.
        /// </summary>
        private clsPalette mselPalette;
        public clsPalette selPalette
        {
            set
            {
                // Reference comparison: reselecting the same clsPalette object is ignored, so its
                // colours are not reapplied over manual edits.
                if (value != mselPalette)
                {
                    mselPalette = value;
                    OnPropertyChanged(nameof(selPalette));
                    // Runs after the field is updated, so the colour setters it triggers compare
                    // against the new palette and do not clear it again.
                    onselPalettechanged();
                }
            }
            get { return mselPalette; }
        }

        /// <summary>
        /// Starts false. While it is false, colour setters only update their fields and notify,
        /// DividerColorT ignores assignments, and no colour is applied or saved.
        /// </summary>
        public bool Initialized = false;
        /// <summary>
        /// Applies the selected palette or records a manual state. For a non-null palette it first
        /// saves the name, then runs each of the twenty colour setters. Unchanged colours are
        /// skipped by their != checks, and changed ones are applied when Initialized is true.
        /// Setting StandardPalette before the colours means the stored name is always the palette
        /// just chosen.
        /// </summary>
        private void onselPalettechanged()
        {
            if (mselPalette != null)
            {
                Properties.Settings.Default.StandardPalette = mselPalette.Name;
                // Goes through the property setter, not the field, so the view is notified and
                // MaterialPalette and settings follow when Initialized is true.
                MainColor = mselPalette.MainColor;
                MarkerColor = mselPalette.MarkerColor;
                AccentNormalColor = mselPalette.AccentNormalColor;
                AccentHoverColor = mselPalette.AccentHoverColor;
                AccentPressedColor = mselPalette.AccentPressedColor;
                // While Initialized is false this assignment has no effect, unlike the
                // neighbouring colour assignments.
                DividerColorT = mselPalette.DividerColor;
                IconColor = mselPalette.IconColor;
                ValidationColor = mselPalette.ValidationColor;
                ComplementaryColor = mselPalette.ComplementaryColor;
                AlternativeColor = mselPalette.AlternativeColor;
                MarkerInvertedColor = mselPalette.MarkerInvertedColor;
                PrimaryColor = mselPalette.PrimaryColor;
                PrimaryNormalColor = mselPalette.PrimaryNormalColor;
                PrimaryFocusColor = mselPalette.PrimaryFocusColor;
                PrimaryHoverColor = mselPalette.PrimaryHoverColor;
                PrimaryPressedColor = mselPalette.PrimaryPressedColor;
                RippleColor = mselPalette.RippleColor;
                ReadOnlyBackgroundColor = mselPalette.ReadOnlyBackgroundColor;
                ReadOnlyBorderColor = mselPalette.ReadOnlyBorderColor;
                DialogBackgroundColor = mselPalette.DialogBackgroundColor;
                // The opacities are copied into the fields without notification. Every built-in
                // palette carries 0.87, 0.54, 0.26 and 0.38.
                mPrimaryOpacity = mselPalette.PrimaryOpacity ;
                mSecondaryOpacity = mselPalette.SecondaryOpacity;
                mDisabledOpacity = mselPalette.DisabledOpacity;
                mDividerOpacity = mselPalette.DividerOpacity;
            }
            else
            {
                // Reached when a colour setter clears the selection or the view assigns null.
                // "Manuell" matches no built-in palette name, so the constructor's lookup yields
                // null the next time this view model is built.
                Properties.Settings.Default.StandardPalette = "Manuell";
            }
            
        }

        #endregion

        #endregion
    }
}
