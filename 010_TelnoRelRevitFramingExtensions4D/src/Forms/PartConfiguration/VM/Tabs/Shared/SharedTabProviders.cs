using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes.Utils;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    /// <summary>
    /// Split settings tab. It derives from the plain provider base, so it sets no images.
    /// </summary>
    public class SplitSettingsTabProvider : TreeViewTabProviderBase
    {
        public SplitSettingsTabProvider()
        {
            TAG = "SplitSettingsTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSplitSettings", "Split Settings");
        }
    }

    /// <summary>
    /// Sheathing dimensions tab.
    /// </summary>
    public class SheatingDimensionsTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public SheatingDimensionsTabProvider() : base("SheathingDimensionsTree_Tab1", Ac.Mui.Localization.GetString("globalCaptionSheatingDimensions"),
            "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\", "SheathingDimensionsTree_Tab1")
        {
        }
    }

    /// <summary>
    /// Connection tab of the T connection page.
    /// </summary>
    public class ConnectionTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public ConnectionTabProvider() : base("PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionTConnection"),
            "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\", "TConnectionTree_Tab1")
        {
        }
    }
}
