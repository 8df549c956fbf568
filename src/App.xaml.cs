/*
 * Runs once at application start. It first migrates user settings when an upgrade is flagged. It
 * then copies the stored colour, font-size and font-family settings into the Telerik Material
 * palette and the application resources, and only then creates and shows the main window. OnExit
 * writes the settings back, so values changed during the session are kept for the next start.
 * Every theme value is set before the main window is constructed, so changing the palette must
 * stay above the window creation.
 */
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace Projektmanagement
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // The flag is cleared and saved right after the upgrade, so the migration runs only
            // while the stored flag is still true.
            if (Projektmanagement.Properties.Settings.Default.UpgradeRequired)
            {
                // Upgrade on the settings class copies the user's values from a previous
                // application version's settings store into the current one.
                Projektmanagement.Properties.Settings.Default.Upgrade();
                Projektmanagement.Properties.Settings.Default.UpgradeRequired = false;
                Projektmanagement.Properties.Settings.Default.Save();
            }

            // Each colour setting is a string parsed by ColorConverter, for example "#FF2196F3" or
            // a named colour such as "Red". A string it cannot parse throws here, before any
            // window exists, so startup stops.
            MaterialPalette.Palette.AccentNormalColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.AccentNormalColor);
            MaterialPalette.Palette.MainColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.MainColor);
            MaterialPalette.Palette.MarkerColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.MarkerColor);
            MaterialPalette.Palette.AccentHoverColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.AccentHoverColor);
            MaterialPalette.Palette.AccentPressedColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.AccentPressedColor);
            MaterialPalette.Palette.DividerColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.DividerColor);
            MaterialPalette.Palette.IconColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.IconColor);
            MaterialPalette.Palette.ValidationColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.ValidationColor);
            MaterialPalette.Palette.ComplementaryColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.ComplementaryColor);
            MaterialPalette.Palette.AlternativeColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.AlternativeColor);
            MaterialPalette.Palette.MarkerInvertedColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.MarkerInvertedColor);
            MaterialPalette.Palette.PrimaryColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.PrimaryColor);
            MaterialPalette.Palette.PrimaryNormalColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.PrimaryNormalColor);
            MaterialPalette.Palette.PrimaryFocusColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.PrimaryFocusColor);
            MaterialPalette.Palette.PrimaryHoverColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.PrimaryHoverColor);
            MaterialPalette.Palette.PrimaryPressedColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.PrimaryPressedColor);
            MaterialPalette.Palette.RippleColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.RippleColor);
            MaterialPalette.Palette.ReadOnlyBackgroundColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.ReadOnlyBackgroundColor);
            MaterialPalette.Palette.ReadOnlyBorderColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.ReadOnlyBorderColor);
            MaterialPalette.Palette.DialogBackgroundColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.DialogBackgroundColor);
            MaterialPalette.Palette.FontSizeS = Projektmanagement.Properties.Settings.Default.FontSizeS;
            MaterialPalette.Palette.FontSize = Projektmanagement.Properties.Settings.Default.FontSize;
            // The medium and extra-large font sizes are not palette properties here. They go into
            // the application resource dictionary under the keys "FontSizeM" and "FontSizeXL", and
            // only lookups of those keys see them.
            Application.Current.Resources["FontSizeM"] = Projektmanagement.Properties.Settings.Default.FontSizeM;
            MaterialPalette.Palette.FontSizeL = Projektmanagement.Properties.Settings.Default.FontSizeL;
            Application.Current.Resources["FontSizeXL"] = Projektmanagement.Properties.Settings.Default.FontSizeXL;
            MaterialPalette.Palette.FontFamily = new FontFamily(Projektmanagement.Properties.Settings.Default.FontFamily);

            // The window is shown before the base startup logic runs, so all of the palette and
            // resource assignments above are already in place.
            new MainWindow(true).Show();
            base.OnStartup(e);
        }

        private void OnExit(object sender, ExitEventArgs e)
        {
            // This writes the current in-memory settings to the user's settings store, including
            // the cleared upgrade flag and any values changed while the app ran.
            Projektmanagement.Properties.Settings.Default.Save();
        }
    }
}
