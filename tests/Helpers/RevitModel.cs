/*
 * Builds a Revit document for command tests and hands out command data whose selection the test
 * chooses. The constructor adds every element to the document and makes the view active. Select
 * sets the selection on a UIDocument over that same document, so commands run against the chosen
 * elements.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelnoRel.Tests.Helpers
{
    /// <summary>
    /// A stand-in Revit document as the host opens it: a view, a dimension type, a 3D grid, another
    /// family instance and a 12 long beam.
    /// </summary>
    public class RevitModel
    {
        public RevitModel()
        {
            View = Document.AddElement(new View());
            Document.ActiveView = View;
            DimensionType = Document.AddElement(new DimensionType());
            Grid = Instance("3D Grid 12m");
            // These two parameters start unset, so a test can tell whether a command wrote them;
            // the door gets none.
            Grid.AddParameter("trussmode");
            Grid.AddParameter("auto");
            Door = Instance("Door");
            // A plain element whose location curve runs from (0, 0, 0) to (12, 0, 0), giving it a
            // length of 12.
            Beam = Document.AddElement(new Element { Location = new LocationCurve(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(12, 0, 0))) });
            UiDocument = new UIDocument(Document);
        }

        public Document Document { get; } = new Document();
        public UIDocument UiDocument { get; }
        public View View { get; }
        public DimensionType DimensionType { get; }
        public FamilyInstance Grid { get; }
        public FamilyInstance Door { get; }
        public Element Beam { get; }

        public ExternalCommandData Select(params Element[] elements)
        {
            var ids = new List<ElementId>();
            foreach (Element element in elements)
            {
                ids.Add(element.Id);
            }
            // Replaces the whole selection, so each call leaves only the given elements selected.
            UiDocument.Selection.SetElementIds(ids);
            return new ExternalCommandData(new UIApplication(UiDocument));
        }

        private FamilyInstance Instance(string familyName)
        {
            // Each instance is told apart by its family name, which is reached through its symbol.
            return Document.AddElement(new FamilyInstance { Symbol = new FamilySymbol { Family = new Family { Name = familyName } } });
        }
    }
}
