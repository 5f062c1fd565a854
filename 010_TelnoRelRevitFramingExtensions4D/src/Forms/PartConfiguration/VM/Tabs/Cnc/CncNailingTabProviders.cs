/*
 * Defines the interior and exterior sheathing nailing tabs, two classes whose only difference is
 * their TAG. Each takes a localization key and default text for the caption and for the group box
 * caption, so the caller chooses the wording, while the CNC image folder and base image name are
 * the same for both. SetDefaultImages is called only after the image path and name are set.
 */
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TelnoRel.Revit.FramingExtensions4D.Classes.Utils;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public InteriorSheatingNailingTab(
            string displayNameMlCode,
            string displayNameDefault,
            string groupBoxNameMlCode,
            string groupBoxNameDefault)
        {
            // The tag is the only value that tells this tab apart from ExteriorSheatingNailingTab.
            TAG = "InteriorSheatingNailingTab";
            // Both GetString calls receive the caller's key and default text exactly as passed to
            // the constructor.
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            BaseImagePath = "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }

    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public ExteriorSheatingNailingTab(
            string displayNameMlCode,
            string displayNameDefault,
            string groupBoxNameMlCode,
            string groupBoxNameDefault)
        {
            TAG = "ExteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            BaseImagePath = "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
