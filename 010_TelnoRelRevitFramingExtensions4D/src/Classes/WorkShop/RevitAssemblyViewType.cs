namespace TelnoRel.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>
    /// The views made for an assembly's workshop drawing.
    /// </summary>
    public enum RevitAssemblyViewType
    {
        FrameView,
        PlanView,
        BackViewDetail,
        BottomViewDetail,
        LeftViewDetail,
        RightViewDetail,
        DetailSectionA,
        DetailSectionB,
        PlanDetail
    }

    public static class RevitAssemblyViewTypeExtensions
    {
        public static bool IsDetailSectionA(this RevitAssemblyViewType viewType) => viewType == RevitAssemblyViewType.DetailSectionA;

        public static bool IsDetailSectionB(this RevitAssemblyViewType viewType) => viewType == RevitAssemblyViewType.DetailSectionB;

        public static bool IsPlanDetail(this RevitAssemblyViewType viewType) => viewType == RevitAssemblyViewType.PlanDetail;
    }
}
