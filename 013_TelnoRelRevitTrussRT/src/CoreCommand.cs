using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelnoRel.Licensing;

namespace TelnoRel.Revit.TrussRT {
	/// <summary>
	/// Truss RT's command: sets the selected 3D grid to Truss RT mode, behind the Truss RT licence.
	/// </summary>
	[Transaction(TransactionMode.Manual)]
	public partial class Core : IExternalCommand {

        /// <summary>
        /// The start of the name of every 3D grid family.
        /// </summary>
        public const string FAMILY_GRID_LEFTPART = "3D Grid";

        private UIApplication uiApp;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            uiApp = commandData.Application;
            Licenses.LaunchProtectedTool(() =>
            {
                Licenses.CheckForTrussRtLicense();
                Modify3DGrid(false, "RT");
            });
            return Result.Succeeded;
        }

        /// <summary>
        /// Writes the truss mode and the auto flag (1 or 0) into the grid's parameters of those
        /// names, in one transaction; with no grid the user is told so and nothing changes.
        /// </summary>
        private void Modify3DGrid(FamilyInstance grid, bool auto, string trussmode)
        {
            if (grid == null)
            {
                TaskDialog.Show("Truss RT", "No 3D grid is selected.");
                return;
            }
            using (var transaction = new Transaction(grid.Document, "Modify 3D grid"))
            {
                transaction.Start();
                grid.LookupParameter("trussmode").Set(trussmode);
                grid.LookupParameter("auto").Set(auto ? 1 : 0);
                transaction.Commit();
            }
        }
	}
}
