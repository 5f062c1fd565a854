using TelnoRel.Repository.Configuration;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The configuration of framing parts other than sheathing, page by page.
    /// </summary>
    public class PartConfigurationVM : ConfigurationVMBase, IXmlConfiguration, IXmlConfigurationWithPersistance<PartConfigurationVM>
    {
        public ConfigurationSettings SheatingDimensionSettings { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings SheatingLayoutSettings { get; set; } = new ConfigurationSettings();
        public PartSplitSettings SplitSettings { get; set; } = new PartSplitSettings();
        public ConfigurationSettings SheatingMarkSettings { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings OpeningsSettings { get; set; } = new ConfigurationSettings();
        public PartCornerSettings LConnectionSettings { get; set; } = new PartCornerSettings();
        public PartCornerSettings VConnectionSettings { get; set; } = new PartCornerSettings();
        public PartFreeEndConnectionSettings FreeEndConnectionSettings { get; set; } = new PartFreeEndConnectionSettings();
        public ConfigurationSettings TConnectionSettings { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings CncNailingSettings { get; set; } = new ConfigurationSettings();
    }
}
