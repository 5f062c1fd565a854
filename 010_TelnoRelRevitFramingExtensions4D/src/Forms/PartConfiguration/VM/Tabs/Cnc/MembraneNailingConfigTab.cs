/*
 * Defines the membrane nailing tab with a fixed tag, a caption from a localization key with
 * default text, and images from the CNC folder under the membrane nailing base name. The image
 * path and name are set before SetDefaultImages runs as the constructor's last step.
 */
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelnoRel.Revit.FramingExtensions4D.Classes.Utils;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
        {
            TAG = "MembraneNailingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing",
                "Membrane Nailing");
            BaseImagePath = "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
