using TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses;

namespace TelnoRel.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// What the running framing tool works on: the host of the frame, and whether it is the steel
    /// (metal) tool rather than the timber one.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static FrameHostType FRAME_HOST_TYPE = FrameHostType.WallFrame;
        public static bool IS_STEEL_TOOL;

        public static bool IsSteelTool()
        {
            return IS_STEEL_TOOL;
        }
    }

    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Opens every page of the configuration tree, whatever the host.
        /// </summary>
        public static bool OPEN_ALL_TREE;
    }
}
