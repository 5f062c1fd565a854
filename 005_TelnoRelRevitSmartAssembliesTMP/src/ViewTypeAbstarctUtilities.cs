/*
 * Maps a Revit assembly view type to one of three paired orientations (front/back, left/right,
 * top/bottom), returning INVALID when nothing matches.
 */
using TelnoRel.Revit.FramingExtensions4D.Classes.WorkShop;

namespace TelnoRel.Revit.SmartAssemblies.TMP
{
    public static class ViewTypeAbstarctUtilities
    {
        public static ViewTypeAbstarct GetViewPosition(RevitAssemblyViewType assViewType)
        {
            // The helper checks run before the switch, so a type they match takes that orientation
            // even if a case below names it.
            if (assViewType.IsDetailSectionA()) return ViewTypeAbstarct.FrontBack;

            else if (assViewType.IsDetailSectionB()) return ViewTypeAbstarct.LeftRight;

            else if (assViewType.IsPlanDetail()) return ViewTypeAbstarct.TopBottom;

            switch (assViewType)
            {
                case RevitAssemblyViewType.BackViewDetail:
                case RevitAssemblyViewType.FrameView:
                    return ViewTypeAbstarct.FrontBack;


                case RevitAssemblyViewType.BottomViewDetail:
                case RevitAssemblyViewType.PlanView:
                    return ViewTypeAbstarct.TopBottom;


                case RevitAssemblyViewType.LeftViewDetail:
                case RevitAssemblyViewType.RightViewDetail:
                    return ViewTypeAbstarct.LeftRight;
            }

            // Any type not matched above lands here, so callers must handle INVALID.
            return ViewTypeAbstarct.INVALID;
        }

    }
}
