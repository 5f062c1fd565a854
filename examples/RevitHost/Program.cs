using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TelnoRel.Revit.FramingDimensioning.Commands;
using TelnoRel.Revit.FramingExtensions4D.Commands;
using TelnoRel.Revit.TrussRT;

namespace RevitHost
{
    /// <summary>
    /// Does Revit's part for the suite's commands, on the Revit stand-in of stubs/: it opens a
    /// document with a view, a dimension type, a 3D grid and a beam, selects the grid and the beam,
    /// and runs the command named on the command line.
    /// </summary>
    public static class Program
    {
        private static readonly Dictionary<string, Func<IExternalCommand>> Commands = new Dictionary<string, Func<IExternalCommand>>
        {
            ["TrussRT"] = () => new Core(),
            ["MeasureSelection"] = () => new MeasureSelectionCommand(),
            ["SmartAssembliesSettings"] = () => new SmartAssembliesSettingsCommand(),
            ["FramingConfiguration"] = () => new FramingConfigurationCommand()
        };

        public static int Main(string[] args)
        {
            if (args.Length != 1 || !Commands.TryGetValue(args[0], out Func<IExternalCommand> command))
            {
                Console.Error.WriteLine("Usage: RevitHost " + string.Join("|", Commands.Keys));
                return 2;
            }

            var document = new Document();
            document.ActiveView = document.AddElement(new View { Name = "Level 1" });
            document.AddElement(new DimensionType { Name = "Linear - 2.5mm" });
            var grid = document.AddElement(new FamilyInstance
            {
                Name = "Grid 12m",
                Symbol = new FamilySymbol { Family = new Family { Name = Core.FAMILY_GRID_LEFTPART + " 12m" } }
            });
            grid.AddParameter("trussmode");
            grid.AddParameter("auto");
            var beam = document.AddElement(new Element
            {
                Name = "Beam",
                Location = new LocationCurve(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(12, 0, 0)))
            });
            var uiDocument = new UIDocument(document);
            uiDocument.Selection.SetElementIds(new List<ElementId> { grid.Id, beam.Id });

            string message = "";
            Result result = command().Execute(new ExternalCommandData(new UIApplication(uiDocument)), ref message, new ElementSet());
            Console.WriteLine(args[0] + ": " + result);
            return 0;
        }
    }
}
