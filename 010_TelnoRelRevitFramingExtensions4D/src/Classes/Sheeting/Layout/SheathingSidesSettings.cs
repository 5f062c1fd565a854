using TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

namespace TelnoRel.Revit.FramingExtensions4D.Classes.Sheeting.Layout
{
    /// <summary>
    /// Layout settings of the sheathing, one set for the inner and one for the outer sheathing;
    /// the mark and opening pages are split the same way.
    /// </summary>
    public class SheathingSidesSettings : ConfigurationSettings
    {
        public ConfigurationSettings InnerSheathing { get; set; } = new ConfigurationSettings();
        public ConfigurationSettings OuterSheathing { get; set; } = new ConfigurationSettings();
    }
}
