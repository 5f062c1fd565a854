/*
 * Tests Core's 3D grid command on a RevitModel. A helper reaches the private Modify3DGrid by
 * reflection after setting Core's private uiApp field by hand. The tests check the grid's
 * trussmode and auto parameters, the progress status and the dialogs shown.
 */
using System.Linq;
using System.Reflection;
using Ac.Mui;
using Autodesk.Revit.UI;
using TelnoRel.Revit.TrussRT;
using TelnoRel.Tests.Helpers;
using Xunit;

namespace TelnoRel.Tests.TrussRT
{
    public class CoreTests
    {
        /// <summary>
        /// What Core's command runs once the Truss RT licence check has passed.
        /// </summary>
        private static void Modify3DGrid(ExternalCommandData commandData)
        {
            var core = new Core();
            // Execute is skipped here, so uiApp is filled with the application from the command
            // data before the method is called.
            typeof(Core).GetField("uiApp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(core, commandData.Application);
            // The overload taking (bool, string) is picked explicitly; "RT" is the value the first
            // test expects to find in trussmode.
            typeof(Core).GetMethod("Modify3DGrid", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(bool), typeof(string) }, null)
                .Invoke(core, new object[] { false, "RT" });
        }

        [Fact]
        public void SelectedGridIsSetToTrussRt()
        {
            var model = new RevitModel();

            // The grid is selected together with a beam and a door, so the command has to find it
            // among other elements.
            Modify3DGrid(model.Select(model.Beam, model.Door, model.Grid));

            Assert.Equal("RT", model.Grid.LookupParameter("trussmode").AsString());
            Assert.Equal(0, model.Grid.LookupParameter("auto").AsInteger());
            Assert.Equal("Reading model...", MuiProgress.CurrentStatus);
        }

        [Fact]
        public void WithoutGridTheUserIsToldAndNothingChanges()
        {
            var model = new RevitModel();

            // TaskDialogs collects console output, which is where the host's task dialogs write
            // their text.
            string dialogs = UserDialogs.TaskDialogs(() => Modify3DGrid(model.Select(model.Beam, model.Door)));

            Assert.Contains("No 3D grid is selected.", dialogs);
            Assert.Null(model.Grid.LookupParameter("trussmode").AsString());
        }

        [Fact]
        public void CommandIsRefusedWithoutLicence()
        {
            var model = new RevitModel();
            string message = "";

            // With no licence the only expected dialog is a single warning, and the grid's
            // trussmode stays unset.
            var dialogs = UserDialogs.Answer(() => new Core().Execute(model.Select(model.Grid), ref message, null));

            Assert.Equal("Warning", dialogs.Single().Kind);
            Assert.Null(model.Grid.LookupParameter("trussmode").AsString());
        }
    }
}
