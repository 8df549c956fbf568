namespace Projektmanagement.Properties
{
    /// <summary>
    /// The per-user settings of Properties/Settings.settings: palette colours, font, opacities
    /// and the main window's position and size.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        public bool UpgradeRequired
        {
            get { return (bool)this["UpgradeRequired"]; }
            set { this["UpgradeRequired"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FFFFFFFF")]
        public string MainColor
        {
            get { return (string)this["MainColor"]; }
            set { this["MainColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FF000000")]
        public string MarkerColor
        {
            get { return (string)this["MarkerColor"]; }
            set { this["MarkerColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FFFFAB40")]
        public string AccentNormalColor
        {
            get { return (string)this["AccentNormalColor"]; }
            set { this["AccentNormalColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FFFFD180")]
        public string AccentHoverColor
        {
            get { return (string)this["AccentHoverColor"]; }
            set { this["AccentHoverColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FFFF9100")]
        public string AccentPressedColor
        {
            get { return (string)this["AccentPressedColor"]; }
            set { this["AccentPressedColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#1F000000")]
        public string DividerColor
        {
            get { return (string)this["DividerColor"]; }
            set { this["DividerColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FF000000")]
        public string IconColor
        {
            get { return (string)this["IconColor"]; }
            set { this["IconColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FFD50000")]
        public string ValidationColor
        {
            get { return (string)this["ValidationColor"]; }
            set { this["ValidationColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FFE0E0E0")]
        public string ComplementaryColor
        {
            get { return (string)this["ComplementaryColor"]; }
            set { this["ComplementaryColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FFF5F5F5")]
        public string AlternativeColor
        {
            get { return (string)this["AlternativeColor"]; }
            set { this["AlternativeColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FFFFFFFF")]
        public string MarkerInvertedColor
        {
            get { return (string)this["MarkerInvertedColor"]; }
            set { this["MarkerInvertedColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FFFAFAFA")]
        public string PrimaryColor
        {
            get { return (string)this["PrimaryColor"]; }
            set { this["PrimaryColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FF746FDA")]
        public string PrimaryNormalColor
        {
            get { return (string)this["PrimaryNormalColor"]; }
            set { this["PrimaryNormalColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FF5E58D7")]
        public string PrimaryFocusColor
        {
            get { return (string)this["PrimaryFocusColor"]; }
            set { this["PrimaryFocusColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FF534DD2")]
        public string PrimaryHoverColor
        {
            get { return (string)this["PrimaryHoverColor"]; }
            set { this["PrimaryHoverColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FF4740CE")]
        public string PrimaryPressedColor
        {
            get { return (string)this["PrimaryPressedColor"]; }
            set { this["PrimaryPressedColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FFFFFFFF")]
        public string RippleColor
        {
            get { return (string)this["RippleColor"]; }
            set { this["RippleColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#00FFFFFF")]
        public string ReadOnlyBackgroundColor
        {
            get { return (string)this["ReadOnlyBackgroundColor"]; }
            set { this["ReadOnlyBackgroundColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FFABABAB")]
        public string ReadOnlyBorderColor
        {
            get { return (string)this["ReadOnlyBorderColor"]; }
            set { this["ReadOnlyBorderColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("#FFFFFFFF")]
        public string DialogBackgroundColor
        {
            get { return (string)this["DialogBackgroundColor"]; }
            set { this["DialogBackgroundColor"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("Standard")]
        public string StandardPalette
        {
            get { return (string)this["StandardPalette"]; }
            set { this["StandardPalette"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("Roboto")]
        public string FontFamily
        {
            get { return (string)this["FontFamily"]; }
            set { this["FontFamily"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("12")]
        public double FontSizeS
        {
            get { return (double)this["FontSizeS"]; }
            set { this["FontSizeS"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("14")]
        public double FontSize
        {
            get { return (double)this["FontSize"]; }
            set { this["FontSize"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("16")]
        public double FontSizeM
        {
            get { return (double)this["FontSizeM"]; }
            set { this["FontSizeM"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("20")]
        public double FontSizeL
        {
            get { return (double)this["FontSizeL"]; }
            set { this["FontSizeL"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("24")]
        public double FontSizeXL
        {
            get { return (double)this["FontSizeXL"]; }
            set { this["FontSizeXL"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0.87")]
        public double PrimaryOpacity
        {
            get { return (double)this["PrimaryOpacity"]; }
            set { this["PrimaryOpacity"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0.54")]
        public double SecondaryOpacity
        {
            get { return (double)this["SecondaryOpacity"]; }
            set { this["SecondaryOpacity"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0.26")]
        public double DisabledOpacity
        {
            get { return (double)this["DisabledOpacity"]; }
            set { this["DisabledOpacity"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0.38")]
        public double DividerOpacity
        {
            get { return (double)this["DividerOpacity"]; }
            set { this["DividerOpacity"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("100")]
        public double MainTop
        {
            get { return (double)this["MainTop"]; }
            set { this["MainTop"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("100")]
        public double MainLeft
        {
            get { return (double)this["MainLeft"]; }
            set { this["MainLeft"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("1280")]
        public double MainWidth
        {
            get { return (double)this["MainWidth"]; }
            set { this["MainWidth"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("800")]
        public double MainHeight
        {
            get { return (double)this["MainHeight"]; }
            set { this["MainHeight"] = value; }
        }
    }
}
