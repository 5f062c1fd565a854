using System.Collections.Generic;

namespace TelnoRel.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The sheathing trimming items of the CNC export, one tab each.
    /// </summary>
    public class SheathingTrimmingConfiguration
    {
        public List<SheetingTrimmingConfig> ConfigItems { get; set; } = new List<SheetingTrimmingConfig>();
    }

    public class SheetingTrimmingConfig
    {
        public string Uid { get; set; }
        public UtilizedLayers ValidForLayers { get; set; } = new UtilizedLayers();
    }

    /// <summary>
    /// The sheathing layers a trimming item covers.
    /// </summary>
    public class UtilizedLayers
    {
        public bool InnerLayer { get; set; } = true;
        public bool OuterLayer { get; set; }

        /// <summary>
        /// Covers the layers it did not cover, and no longer those it did.
        /// </summary>
        public void InverseUtilizedLayers()
        {
            InnerLayer = !InnerLayer;
            OuterLayer = !OuterLayer;
        }
    }

    /// <summary>
    /// Which advanced export settings are shown.
    /// </summary>
    public class AdvancedExportSettingsVisibility
    {
    }

    /// <summary>
    /// The advanced CNC export configuration.
    /// </summary>
    public class AdvancedConfigVM
    {
    }
}
