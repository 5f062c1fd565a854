using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes.Utils;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    /// <summary>
    /// End connection tab for a free start of the sheathing. Its TAG is shared with the other end
    /// connection tabs.
    /// </summary>
    public class FreeEndStartTabProvider : GenericMouseMoveChangeImageTabProviderBase
    {
        public FreeEndStartTabProvider() : base("PartConnectionSettingsTab", FramingLocalizationUtils.GetString("globalCaptionFreeEndStart"),
            "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer-Inner\\", "EndConnectionTree_Tab3")
        {
        }
    }
}
