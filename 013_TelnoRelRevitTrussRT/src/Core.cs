/*
 * Finds the first selected family instance whose family name passes StringUtils.CompareByLeft
 * against FAMILY_GRID_LEFTPART and hands it, with the auto flag and truss mode, to the other
 * Modify3DGrid overload.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TelnoRel.Revit.TrussRT {
	public partial class Core {

        private void Modify3DGrid(bool auto, string trussmode)
        {
            Ac.Mui.MuiProgress.Status("Reading model...");
            List<Element> elems = TelnoRel.ElementUtils.SelectionUtils.GetSelectionElements(this.uiApp.ActiveUIDocument);
            // Stays null when nothing in the selection matches, and the overload then receives
            // null.
            FamilyInstance fi = null;
            foreach (Element el in elems)
                if (el is FamilyInstance instance)
                {
                    if (TelnoRel.Utilities.StringUtils.CompareByLeft(instance.Symbol.Family.Name, FAMILY_GRID_LEFTPART))
                    {
                        // Break keeps the earliest match in selection order.
                        fi = instance; break;
                    }
                }
            Modify3DGrid(fi, auto, trussmode);
        }
	}
}
