/*
 * Defines a tab with the same tag, caption and images as ElementIdNameConfigTab, and the only
 * difference is that RefreshTabImages takes an AdvancedConfigVM here. Because the tags match, the
 * tag alone cannot tell the two classes apart.
 */
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelnoRel.Revit.FramingExtensions4D.Classes.Utils;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification",
                "Element Identification");
            BaseImagePath = "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
