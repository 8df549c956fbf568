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
            // After an update the per-user settings start at defaults; Upgrade copies the previous
            // version's values. The flag is cleared and saved so this runs once per version.
            if (Projektmanagement.Properties.Settings.Default.UpgradeRequired)
            {
                Projektmanagement.Properties.Settings.Default.Upgrade();
                Projektmanagement.Properties.Settings.Default.UpgradeRequired = false;
                Projektmanagement.Properties.Settings.Default.Save();
            }

            // Palette values must be set before any window is created, or Telerik controls keep
            // the old theme. An invalid colour string throws here.
            MaterialPalette.Palette.AccentNormalColor = (Color)ColorConverter.ConvertFromString(Projektmanagement.Properties.Settings.Default.AccentNormalColor);
            MaterialPalette.Palette.FontSizeS = Projektmanagement.Properties.Settings.Default.FontSizeS;
            MaterialPalette.Palette.FontSize = Projektmanagement.Properties.Settings.Default.FontSize;
            // FontSizeM and FontSizeXL go into application resources rather than the palette, so
            // they apply only where referenced as resources.
            Application.Current.Resources["FontSizeM"] = Projektmanagement.Properties.Settings.Default.FontSizeM;
            MaterialPalette.Palette.FontSizeL = Projektmanagement.Properties.Settings.Default.FontSizeL;
            Application.Current.Resources["FontSizeXL"] = Projektmanagement.Properties.Settings.Default.FontSizeXL;
            MaterialPalette.Palette.FontFamily = new FontFamily(Projektmanagement.Properties.Settings.Default.FontFamily);

            new MainWindow(true).Show();
            base.OnStartup(e);
        }

        private void OnExit(object sender, ExitEventArgs e)
        {
            // Saves on exit so settings changed in the session persist.
            Projektmanagement.Properties.Settings.Default.Save();
        }
    }
}
