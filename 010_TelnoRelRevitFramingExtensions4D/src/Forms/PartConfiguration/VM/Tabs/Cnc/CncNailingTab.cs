/*
 * Defines the CNC nailing tab with a fixed tag and uses one localization key for both its caption
 * and its group box caption. BaseImagePath and BaseImageName are both assigned before
 * SetDefaultImages, which the constructor calls last.
 */
using TelnoRel.CommonControls.UI.TreeConfiguration.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes;
using TelnoRel.Revit.FramingExtensions4D.Classes.Utils;
using TelnoRel.Wpf.Extensions;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
            BaseImagePath = "pack://application:,,,/TelnoRel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }
    }
}
