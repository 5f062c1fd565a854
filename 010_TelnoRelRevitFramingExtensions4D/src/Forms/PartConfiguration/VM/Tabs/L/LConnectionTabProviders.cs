using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    /// <summary>
    /// L connection tab for the outer corner on inner sheathing. The L tabs share their TAG with
    /// the other connection tabs and differ in caption and image set.
    /// </summary>
    public class LOutterCornerInnerTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public LOutterCornerInnerTabProvider() : base("PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating"),
            "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\", "LConnectionTree_Tab1")
        {
        }
    }

    public class LOuterCornerOuterTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public LOuterCornerOuterTabProvider() : base("PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating"),
            "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\", "LConnectionTree_Tab3")
        {
        }
    }

    public class LInnerCornerOuterTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public LInnerCornerOuterTabProvider() : base("PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating"),
            "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\", "LConnectionTree_Tab4")
        {
        }
    }

    public class LInnerCornerInnerTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public LInnerCornerInnerTabProvider() : base("PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating"),
            "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\", "LConnectionTree_Tab2")
        {
        }
    }
}
