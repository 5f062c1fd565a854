using TelnoRel.SplitExtentions;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The settings of one configuration page, corner or side, as its tab edits them.
    /// </summary>
    public class ConfigurationSettings
    {
        /// <summary>
        /// Prepares what the page shows of these settings before its tab binds to them; these
        /// settings have no display attributes of their own.
        /// </summary>
        public void InitDisplayAttributes()
        {
        }

        public void InitDisplayAttributes(bool isVConnection)
        {
        }
    }

    public class PartSplitSettings : ConfigurationSettings
    {
        public SplitSettings SplitS { get; set; }
    }

    public class PartCornerSettings : ConfigurationSettings
    {
        public ConfigurationSettings OuterCorner { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings InnerCorner { get; set; } = new ConfigurationSettings();
    }

    public class PartFreeEndConnectionSettings : ConfigurationSettings
    {
        public ConfigurationSettings StartEndConnectionSheatingSettings { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings FreeEndConnectionSheatingSettings { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings FreeEndEndConnectionSheatingSettings { get; set; } = new ConfigurationSettings();
    }

    public class SheathingCornerSettings : ConfigurationSettings
    {
        public ConfigurationSettings OuterCornerInnerSheatingSettings { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings OuterCornerOuterSheatingSettings { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings InnerCornerOuterSheatingSettings { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings InnerCornerInnerSheatingSettings { get; set; } = new ConfigurationSettings();
    }

    public class SheathingTConnectionSettings : ConfigurationSettings
    {
        public ConfigurationSettings Settings { get; set; } = new ConfigurationSettings();
    }

    public class SheathingFreeEndConnectionSettings : ConfigurationSettings
    {
        public ConfigurationSettings StartEndConnectionInnerSheatingSettings { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings StartEndConnectionOuterSheatingSettings { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings FreeEndConnectionSheatingSettings { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings FreeEndEndConnectionSheatingSettings { get; set; } = new ConfigurationSettings();
    }
}
