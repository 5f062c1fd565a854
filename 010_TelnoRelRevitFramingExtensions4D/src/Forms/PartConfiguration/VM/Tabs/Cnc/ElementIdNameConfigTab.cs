/*
 * Defines the element identification tab, whose caption comes from a localization key with default
 * text and whose images use the CNC mark base name. Its RefreshTabImages takes a
 * SheathingConfigurationVM, where ElementNamingConfigTab's takes an AdvancedConfigVM.
 */
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelnoRel.Revit.FramingExtensions4D.Classes.Utils;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification",
                "Element Identification");
            BaseImagePath = "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
