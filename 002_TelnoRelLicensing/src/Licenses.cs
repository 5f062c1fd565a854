/*
 * Gates features behind license checks run through the Slps execution services and the SpAgent
 * runtime. Each CheckFor…License method is a one-line wrapper that forwards to a NoInlining
 * worker, and each worker passes two fixed identifier strings and an empty argument array to
 * ExecutionServices.ExecuteMethod. Both methods are void, so a check can report a refusal to its
 * caller only by throwing. LaunchProtectedTool, LaunchProtectedToolFunction and IsSpLicenceValid
 * take a check or a tool start routine as a delegate. They call VerifyStores first and the
 * delegate second, and they turn NotLicensedException or LicenseProxyException into the same
 * warning box. The class declares no fields, so its methods share no state of their own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TelnoRel.Revit.Extentions.Utilities;
using Sp.Agent;
using Sp.Agent.Execution;
using Ac.Gui.Forms;

namespace TelnoRel.Licensing;

/// <summary>
/// Static holder for the feature checks and for the launchers that run them, used only through the
/// type name. For example, Licenses.IsSpLicenceValid(Licenses.CheckForRoofLicense) converts the
/// Roof check's method group to the Action that the launcher expects.
/// </summary>
public static class Licenses
{
    /// <summary>
    /// Public entry point for this feature's check. It only forwards to the worker below and
    /// catches nothing, so whatever the worker throws reaches the caller unchanged. That unchanged
    /// exception is what the launchers' catch filters look for when they decide a license is
    /// missing.
    /// </summary>
    public static void CheckForCncExporterLicense()
        => CheckForCncExporterLicenseWithoutProxy();

    /// <summary>
    /// NoInlining stops the JIT from folding this worker into its wrapper, so the ExecuteMethod
    /// call always runs in a stack frame of its own that belongs to this method. Every worker in
    /// the class carries the same attribute, and a new check should follow the same pattern.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForCncExporterLicenseWithoutProxy()
    {
        // The check takes no inputs, so the collection expression yields a zero-length object[]
        // rather than a null argument list.
        object[] args = [];
        // The instance argument is null because nothing here is bound to an object, and the last
        // two arguments are null as well. Only the first string varies between the checks in this
        // class; the second string is the same in all of them. The worker returns nothing, so the
        // outcome reaches callers only as an exception or a normal return.
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "A5D4F2244F8A4D109121C84DE56DB85E", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }
    /// <summary>
    /// This wrapper is the only route to its worker below, because that worker is the one worker in
    /// this class declared private.
    /// </summary>
    public static void CheckForCncMetalExporterLicense()
        => CheckForCncMetalExporterLicenseWithoutProxy();

    /// <summary>
    /// Private, so code outside Licenses cannot call this worker directly and must go through
    /// CheckForCncMetalExporterLicense. It otherwise keeps the same NoInlining attribute and call
    /// shape as the public workers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void CheckForCncMetalExporterLicenseWithoutProxy()
    {
        object[] args = [];
        // Same call as the other workers; only the first identifier string differs.
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "A8701462FAF04FF5BC6B97E0EFA27A1B", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }
    /// <summary>
    /// CheckForHundeggerBvx2PanelingExporterLicense further down is a separate check with a
    /// different first identifier. Passing this check says nothing about that one, and the reverse
    /// is also true.
    /// </summary>
    public static void CheckForHundeggerBvxExporterLicense()
        => CheckForHundeggerBvxExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForHundeggerBvxExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "865B5B2714A74E61B0A3C8CC41981404", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// CheckForCutOpeningFreeLicense near the end of the list is an independent check, and neither
    /// method calls the other. A caller that accepts either one has to run both itself.
    /// </summary>
    public static void CheckForCutOpeningProLicense()
        => CheckForCutOpeningProLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForCutOpeningProLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "F1B867861F284C9E94114DF0339E71DE", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }
    /// <summary>
    /// Same wrapper-and-worker shape as the checks above. A refusal surfaces as an exception from
    /// the worker's ExecuteMethod call, not as a return value.
    /// </summary>
    public static void CheckForExcel2RLicense()
        => CheckForExcel2RLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForExcel2RLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "048FC6DE2E0349E2A4C7622656A66682", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }
    /// <summary>
    /// Independent of CheckForSmartWindowLicense below; each runs only its own ExecuteMethod call.
    /// </summary>
    public static void CheckForFabWindowLicense()
        => CheckForFabWindowLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFabWindowLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "A86DCB15C76A48A0BFF3A0133D09130B", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartWindowLicense()
        => CheckForSmartWindowLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartWindowLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "5CE675371CEE40D5BEAE81B89F24BAAF", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// The checks from here down to CheckForSmartWallsLicense follow the same two-method pattern.
    /// None of them depends on another having run first, so any order of calls is acceptable.
    /// </summary>
    public static void CheckForSmartAssembliesLicense()
        => CheckForSmartAssembliesLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartAssembliesLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "6165C747042D4E3C84E123D35CB08A7A", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartHelpLicense()
        => CheckForSmartHelpLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartHelpLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "1BFF63F48F6A4F66A82A4C726B0E8105", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// This is the first of five SmartBrowser checks; the Free, Power, Pro and Simple ones come
    /// further down. Nothing in this class combines them. A caller that accepts several tiers has
    /// to try each one in turn and handle the exception from every failed attempt.
    /// </summary>
    public static void CheckForSmartBrowserLicense()
        => CheckForSmartBrowserLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartBrowserLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "12878F007B754E7AA5638B9DC190AA24", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForBimTreeLicense()
        => CheckForBimTreeLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForBimTreeLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "34054704741340DEA716FBC106C0CD24", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// CheckForRoofPanelLayoutLicense further down is the separate check for roof panel layouts.
    /// Neither one covers the other.
    /// </summary>
    public static void CheckForFloorPanelLayoutLicense()
        => CheckForFloorPanelLayoutLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFloorPanelLayoutLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "59D125A82BA24D5AB9E651B8D29365FB", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForPanelPackerLicense()
        => CheckForPanelPackerLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForPanelPackerLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "5781BFF3C3EB4114B2570CE4EF19CCD9", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// CheckForColumnReinforcementLicense and CheckForWallReinforcementLicense below are the other
    /// two reinforcement checks. All three are independent calls.
    /// </summary>
    public static void CheckForBeamReinforcementLicense()
        => CheckForBeamReinforcementLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForBeamReinforcementLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "146C6069B4EA4853A6251764F8D1047C", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForBuildingEnergyLicense()
        => CheckForBuildingEnergyLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForBuildingEnergyLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "5E1B5592D8174849AC6D4C4AC8E7C605", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWoodFramingCltLicense()
        => CheckForWoodFramingCltLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWoodFramingCltLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "CE554770BCBC4AF9A9E0E099A26352EE", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForColumnReinforcementLicense()
        => CheckForColumnReinforcementLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForColumnReinforcementLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "90390245078D4B3B9102F92B250DA187", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartDocumentationLicense()
        => CheckForSmartDocumentationLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartDocumentationLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "D82D2B299F604FD8AD6C5908007672B0", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForDynamicLegendLicense()
        => CheckForDynamicLegendLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForDynamicLegendLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "23D83057E4C647C99A7DD5AB830C3362", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// General floor check. CheckForFloorMLicense, CheckForFloorCLicense, CheckForFloorLtLicense
    /// and CheckForFloorSipLicense further down each call the engine with their own identifier and
    /// do not run this check.
    /// </summary>
    public static void CheckForFloorLicense()
        => CheckForFloorLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFloorLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "2D1221E596284759A79A19CFF09A6179", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForInsertElementsLicense()
        => CheckForInsertElementsLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForInsertElementsLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "BE7D45116764454C98195C19FB62ECAF", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForRasManagerLicense()
        => CheckForRasManagerLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRasManagerLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "AC3D68795878471CA1D7B40C3C36C277", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// General roof check. The RoofM, RoofMSandwichPanels and RoofSip variants further down are
    /// separate calls and do not run this one.
    /// </summary>
    public static void CheckForRoofLicense()
        => CheckForRoofLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRoofLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "122CA91F8E9E4758B4A1E9531936D194", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartConnectionsLicense()
        => CheckForSmartConnectionsLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartConnectionsLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7034B343520C45C4B3A142A0D21FEB5A", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartDiffusersLicense()
        => CheckForSmartDiffusersLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartDiffusersLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "CDD7AD7B2C68401EAE337DF693B9E71F", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartDimensionsLicense()
        => CheckForSmartDimensionsLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartDimensionsLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "090B0F28964045B69923C965FC10CF18", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartFloorsLicense()
        => CheckForSmartFloorsLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartFloorsLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "C5F709E905F14C1BBD071C8F35C0E75B", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// CheckForMepHangersNewLicense further down has its own identifier, so passing one of the two
    /// hanger checks does not imply the other passes.
    /// </summary>
    public static void CheckForSmartHangersLicense()
        => CheckForSmartHangersLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartHangersLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7C0C0C0603504C59A91B963A38D8C9C6", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartSelectLicense()
        => CheckForSmartSelectLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartSelectLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "3E1B1D9DF5F843CFB5FA8B1EDCA7A7ED", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartSheetsLicense()
        => CheckForSmartSheetsLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartSheetsLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "82096E1D16E54F60BEAEB73BFA69CD9B", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartSprinklersLicense()
        => CheckForSmartSprinklersLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartSprinklersLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "13E74E1E899B40E2868CDC396604F362", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// CheckForSmartviewsSipLicense further down, spelled with a lower-case v, is a distinct check
    /// with its own identifier.
    /// </summary>
    public static void CheckForSmartViewsLicense()
        => CheckForSmartViewsLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartViewsLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "A0B6FEFACE51457CBC11497CF6789008", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartWallsLicense()
        => CheckForSmartWallsLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartWallsLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "C8487D8B147B48208A44D83BDB04B66B", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSortCopeLicense()
        => CheckForSortCopeLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSortCopeLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "80DBB6ACBBD541AF96FFE06F94F956DA", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSortMarkLicense()
        => CheckForSortMarkLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSortMarkLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "CA76726AB58C4EADB06901ECCAF340E8", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForUValueLicense()
        => CheckForUValueLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForUValueLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "1CDE9252CA6E42728A8DA9218EC6DEC5", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// General wall check. The WallM, WallLt, WallMRockzero, WallMSandwichPanels, WallSip, WallOak,
    /// WallMCurtainWalls and WallMVentilated checks further down are each a separate engine call.
    /// </summary>
    public static void CheckForWallLicense()
        => CheckForWallLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "41536055E7F14977830ED05B41EA5AA3", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWallReinforcementLicense()
        => CheckForWallReinforcementLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallReinforcementLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "B9F34B225DE248F489AA7158DC92D443", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForRoofPanelLayoutLicense()
        => CheckForRoofPanelLayoutLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRoofPanelLayoutLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "5B82D2889918407AA9098E7A64455232", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForRHeatingLicense()
        => CheckForRHeatingLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRHeatingLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "1229321370114F64BD818D9D127408EF", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// Separate from CheckForHundeggerBvxExporterLicense near the top; the two are not linked here.
    /// </summary>
    public static void CheckForHundeggerBvx2PanelingExporterLicense()
        => CheckForHundeggerBvx2PanelingExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForHundeggerBvx2PanelingExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7BB1C0C1FEAF4EE3A59C8947330C3BA8", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }
    
    /// <summary>
    /// CheckForRandekCdt4ExporterLicense further down is the other Randek check, and the two are
    /// independent.
    /// </summary>
    public static void CheckForRandekExporterLicense()
        => CheckForRandekExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRandekExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7478A54D383F464580251EB36307DBF9", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// This is the first of five CheckForWeinmann…ExporterLicense methods (Btlx, Btl, BtlClt, Wup,
    /// WupMetal), each with its own first identifier. A tool that writes several of these formats
    /// needs one check per format.
    /// </summary>
    public static void CheckForWeinmannBtlxExporterLicense()
        => CheckForWeinmannBtlxExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWeinmannBtlxExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "18C27B66A716403998B16DF629B579F8", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWeinmannBtlExporterLicense()
        => CheckForWeinmannBtlExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWeinmannBtlExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "679DA476951B44A2BCDC353399492B30", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWeinmannBtlCltExporterLicense()
        => CheckForWeinmannBtlCltExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWeinmannBtlCltExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "65929F8AA61147AFA9675E1D98D843F2", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWeinmannWupExporterLicense()
        => CheckForWeinmannWupExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWeinmannWupExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "33A456EC155045EDBE71B3DCC8291B95", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWeinmannWupMetalExporterLicense()
        => CheckForWeinmannWupMetalExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWeinmannWupMetalExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "667D491880904025A385374C70BB5086", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }
    
    public static void CheckForRandekCdt4ExporterLicense()
        => CheckForRandekCdt4ExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRandekCdt4ExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "FBA5A2A7B9344A88AC8A178D4B147390", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// CheckForEasyframeEzxExporterLicense below is a separate check with its own identifier.
    /// </summary>
    public static void CheckForEasyframeExporterLicense()
        => CheckForEasyframeExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForEasyframeExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "A2F3C60561164ECCA254B7744DC80CAD", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForEasyframeEzxExporterLicense()
        => CheckForEasyframeEzxExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForEasyframeEzxExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "44EFE6A317C74C87A2D97B4CA1CF7B9E", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSpidaSsfExporterLicense()
        => CheckForSpidaSsfExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSpidaSsfExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "17F23B254AD04105A1640668A4216FA6", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForIn4HornetSawLicense()
        => CheckForIn4HornetSawLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForIn4HornetSawLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "4E93BA33BDB8423D9CBD5B23A9BA3F85", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForMitekEhxExporterLicense()
        => CheckForMitekEhxExporterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForMitekEhxExporterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "0805621728FA4112982FCC873DC3E0F6", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// Same pattern as every other check: the wrapper forwards, and the NoInlining worker makes the
    /// single ExecuteMethod call.
    /// </summary>
    public static void CheckForPostBeamFramingLicense()
        => CheckForPostBeamFramingLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForPostBeamFramingLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "76E6B989AE1B4DD6AA13EBFEEFA618D6", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// CheckForCutOpeningProLicense near the top is the other cut-opening check; this one runs only
    /// its own call.
    /// </summary>
    public static void CheckForCutOpeningFreeLicense()
        => CheckForCutOpeningFreeLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForCutOpeningFreeLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "B74C1E803B9B4173BB5EBA91B5A98E48", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForFloorMLicense()
        => CheckForFloorMLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFloorMLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "9D7A3E3B8C9C4DBA924098ABA39F4FB6", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForFloorCLicense()
        => CheckForFloorCLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFloorCLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "6B9865236C554C0195D62A0B166BCCED", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForFloorLtLicense()
        => CheckForFloorLtLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFloorLtLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "679D4AB5567B45D18D14C377C12D182E", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForFloorSipLicense()
        => CheckForFloorSipLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForFloorSipLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "30AB18B6AA3B499DA9AC06F5AA62F583", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForRoofMLicense()
        => CheckForRoofMLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRoofMLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "55EEE4E633BE4C62B3B03EEC5B205D4C", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForRoofMSandwichPanelsLicense()
        => CheckForRoofMSandwichPanelsLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRoofMSandwichPanelsLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7A47377260E2494F8C067F00A2AA64E2", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForRoofSipLicense()
        => CheckForRoofSipLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRoofSipLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "EE0F030A54AE4EA4B80A7DA2D77235A8", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// The Free, Power, Pro and Simple SmartBrowser checks run one after another here, each
    /// independent of the others and of CheckForSmartBrowserLicense.
    /// </summary>
    public static void CheckForSmartBrowserFreeLicense()
        => CheckForSmartBrowserFreeLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartBrowserFreeLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "AB4F4703A98E4B12B5BCA781DEB22086", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartBrowserPowerLicense()
        => CheckForSmartBrowserPowerLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartBrowserPowerLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "506FDD1B3BE34BB8939BCAC74EFA9694", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartBrowserProLicense()
        => CheckForSmartBrowserProLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartBrowserProLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "96867BE8A838478897851D618E7DAEE2", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartBrowserSimpleLicense()
        => CheckForSmartBrowserSimpleLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartBrowserSimpleLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "D768035F683449199DAC226A1E03DD65", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForLibraryManagerLicense()
        => CheckForLibraryManagerLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForLibraryManagerLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "0A351D7A755040D0AF10ECBD53319248", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForMepHangersNewLicense()
        => CheckForMepHangersNewLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForMepHangersNewLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "15AD5751579A4CEF89CF87F6C75499D6", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartviewsSipLicense()
        => CheckForSmartviewsSipLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartviewsSipLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "696B9FF8C332449688B6FAB1EA572EF9", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// WallM variants start here. CheckForWallMRockzeroLicense, CheckForWallMSandwichPanelsLicense,
    /// CheckForWallMCurtainWallsLicense and CheckForWallMVentilatedLicense do not call this check.
    /// </summary>
    public static void CheckForWallMLicense()
        => CheckForWallMLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallMLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "ED1EB1C575EA4ECCAAB6699265E3DCDF", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWallLtLicense()
        => CheckForWallLtLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallLtLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "721AAB91D1C84A7295EC81B0E92F262E", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWallMRockzeroLicense()
        => CheckForWallMRockzeroLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallMRockzeroLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7DD1EAB82E044B8691703D32BF488FAB", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWallMSandwichPanelsLicense()
        => CheckForWallMSandwichPanelsLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallMSandwichPanelsLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "C67764F78CC24AA987A3468CCFE4B90F", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWallSipLicense()
        => CheckForWallSipLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallSipLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "A39BD4532FBA428CB09CC664764A7653", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWallOakLicense()
        => CheckForWallOakLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallOakLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "40FD8C5FAF9547D7AF571AD9F045F6D0", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWallMCurtainWallsLicense()
        => CheckForWallMCurtainWallsLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallMCurtainWallsLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "6C8AF60E638D4E288DA0E321A3E766EE", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForWallMVentilatedLicense()
        => CheckForWallMVentilatedLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForWallMVentilatedLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "5D9EB8D02A564A5598935457BC914D78", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// The three truss checks (Rt, M, Lt) are separate engine calls with different identifiers.
    /// </summary>
    public static void CheckForTrussRtLicense()
        => CheckForTrussRtLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForTrussRtLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7B803CADAE304B9EAEF788DA73EED14B", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForTrussMLicense()
        => CheckForTrussMLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForTrussMLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "578AD10F580B4A8F911A3A7A79184258", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForTrussLtLicense()
        => CheckForTrussLtLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForTrussLtLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "EA611F6ECB894921A58052BC242B5611", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// CheckForRafterMLicense below is a distinct check; passing this one does not cover it.
    /// </summary>
    public static void CheckForRafterLicense()
        => CheckForRafterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRafterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "F48A548AD9BE4751A3A9B6F8EA6E7C7E", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForRafterMLicense()
        => CheckForRafterMLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForRafterMLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "A483255E28E04BE5BD9BB9AE36AC330D", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartCodeLicense()
        => CheckForSmartCodeLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartCodeLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "4C66333683C54EC0B7C5BF1884C2B982", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartCoordinatesLicense()
        => CheckForSmartCoordinatesLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartCoordinatesLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "1F6C4A1325BA4CE5BD327947ADE5D689", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    public static void CheckForSmartFilterLicense()
        => CheckForSmartFilterLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartFilterLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "4A685B71F5A0427AA66CD0AE72BA21D2", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// Last feature check in the list; the launchers and helpers that run these checks follow.
    /// </summary>
    public static void CheckForSmartReviewLicense()
        => CheckForSmartReviewLicenseWithoutProxy();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForSmartReviewLicenseWithoutProxy()
    {
        object[] args = [];
        Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "372EA301B62840569325AC6CBC6A5DDB", "C833B22AB60160B7DC72A934DFF75774", args, null, null);
    }

    /// <summary>
    /// Runs a tool's start routine behind the license guard and lets no exception escape to the
    /// caller. A null routine returns at once, a license exception shows the warning, and any other
    /// exception goes to ExceptionHandler.Show. The method is void, so the caller cannot tell which
    /// of these happened. If startMethod calls a CheckFor…License method before opening its tool, a
    /// throwing check ends startMethod at that point and the tool code never runs.
    /// </summary>
    public static void LaunchProtectedTool(Action startMethod)
    {
        try
        {
            // A null delegate makes the call do nothing: it returns before VerifyStores and shows
            // no message.
            if (startMethod is null)
            {
                return;
            }

            // Runs before the delegate, so any check inside startMethod comes after the SpAgent
            // setup calls. VerifyStores catches everything itself, so control always moves on to
            // startMethod.
            VerifyStores();

            startMethod();
        }
        catch (Exception ex) when (ex is NotLicensedException or LicenseProxyException)
        {
            // Both license exception types lead to the same fixed warning text. The exception
            // object itself is neither shown nor logged here.
            MessageBoxUtilities.ShowMessage1(
                "You don't have a license for this feature. Please check your Licensing Status.",
                MessageBoxIcon.Warning, true, false);
        }
        catch (Exception ex)
        {
            // Every other exception is handed to ExceptionHandler.Show instead of being rethrown.
            // That includes exceptions from the tool's own code after a check has passed.
            ExceptionHandler.Show(ex);
        }
    }

    /// <summary>
    /// Same guard as LaunchProtectedTool, but it reports an outcome. True means startMethod ran to
    /// its end without throwing. False covers a null delegate, a license exception (after the
    /// warning) and any other exception (after ExceptionHandler.Show). For example, a delegate
    /// whose check throws NotLicensedException produces the warning box and a result of false.
    /// </summary>
    public static bool LaunchProtectedToolFunction(Func<bool> startMethod)
    {
        try
        {
            // Null returns false without verifying stores or showing a message, so a false result
            // alone does not mean a license was refused.
            if (startMethod is null)
            {
                return false;
            }

            VerifyStores();

            startMethod();
            // Reached only when startMethod returned without throwing.
            return true;
        }
        catch (Exception ex) when (ex is NotLicensedException or LicenseProxyException)
        {
            MessageBoxUtilities.ShowMessage1(
                "You don't have a license for this feature. Please check your Licensing Status.",
                MessageBoxIcon.Warning, true, false);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Show(ex);
        }

        // Both catch blocks fall through to here after showing their message, so every exception
        // path ends in false.
        return false;
    }

    /// <summary>
    /// Turns a license check into a bool. Passing CheckForRoofLicense, for instance, gives true
    /// when that check returns normally. If the check throws NotLicensedException, the method shows
    /// the warning and gives false. Unlike the two launchers it has no general catch, so any other
    /// exception propagates to the caller.
    /// </summary>
    public static bool IsSpLicenceValid(Action checkLicence)
    {
        try
        {
            // Null returns false before any store setup and without a message.
            if (checkLicence is null)
            {
                return false;
            }

            // Same order as the launchers: store setup first, then the check. VerifyStores never
            // throws, so control reaches checkLicence.
            VerifyStores();

            checkLicence();
            return true;
        }
        catch (Exception ex) when (ex is NotLicensedException or LicenseProxyException)
        {
            // A refused license shows a warning as well as returning false. Checking several tiers
            // in a row this way can therefore show one warning per tier that fails.
            MessageBoxUtilities.ShowMessage1(
                "You don't have a license for this feature. Please check your Licensing Status.",
                MessageBoxIcon.Warning, true, false);
        }

        return false;
    }

    /// <summary>
    /// Runs the SpAgent setup that every launcher performs before its delegate. It first asks the
    /// configuration to verify that its stores are initialized, then calls Distributed.Acquire. Any
    /// exception from either call is caught here, so callers receive no signal about this step and
    /// go on to run their delegate.
    /// </summary>
    private static void VerifyStores()
    {
        try
        {
            // Runs first. If it throws, the Acquire call below is skipped, because both calls
            // share one try block.
            SpAgent.Configuration.VerifyStoresInitialized();
            // The selector ignores its argument and returns Array.Empty<string>(), a shared
            // zero-length array, so it names no items and allocates no new array on each call.
            SpAgent.Distributed.Acquire(_ => Array.Empty<string>());
        }
        catch
        {
            // ignore
        }
    }

    /// <summary>
    /// Private exception with only a parameterless constructor, so it carries the default message
    /// and no inner exception. Because it is private, only code inside Licenses can construct it.
    /// The filters in the three launchers treat it exactly like NotLicensedException.
    /// </summary>
    private class LicenseProxyException : Exception
    {
        public LicenseProxyException()
        {
        }
    }

    private static void CheckForLicenseWithProxy(string featureName)
    {
    }
}
