using TelnoRel.Repository.Configuration;
using TelnoRel.Revit.FramingExtensions4D.Classes.Sheeting.Layout;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The sheathing configuration, page by page, most pages split into inner and outer sheathing.
    /// </summary>
    public class SheathingConfigurationVM : ConfigurationVMBase, IXmlConfiguration, IXmlConfigurationWithPersistance<SheathingConfigurationVM>
    {
        public ConfigurationSettings SheatingDimensionSettings { get; set; } = new ConfigurationSettings();
        public SheathingCornerSettings LConnectionSettings { get; set; } = new SheathingCornerSettings();
        public SheathingCornerSettings VConnectionSettings { get; set; } = new SheathingCornerSettings();
        public SheathingTConnectionSettings TConnectionSettings { get; set; } = new SheathingTConnectionSettings();
        public SheathingFreeEndConnectionSettings FreeEndConnectionSettings { get; set; } = new SheathingFreeEndConnectionSettings();
        public SheathingSidesSettings SheatingLayoutSettings { get; set; } = new SheathingSidesSettings();
        public SheathingSidesSettings SheatingMarkSettings { get; set; } = new SheathingSidesSettings();
        public SheathingSidesSettings AdditionalOpeningOffsets { get; set; } = new SheathingSidesSettings();
        public ConfigurationSettings CncNailingSettings { get; set; } = new ConfigurationSettings();
    }
}
