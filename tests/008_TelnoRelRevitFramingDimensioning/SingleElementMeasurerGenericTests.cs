/*
 * Tests SingleElementMeasurerGeneric on a RevitModel from the test helpers, which gives a
 * document, its view, a dimension type, a beam and a grid. Measuring the beam adds exactly one
 * dimension of value 12 to the document. The dimension goes in the given view, or else in the
 * active view, and no transaction is left open afterwards. The last test runs
 * MeasureSelectionCommand with the beam selected and expects the licence warning and no dimension.
 */
using System.Linq;
using Autodesk.Revit.DB;
using TelnoRel.ElementExtentions;
using TelnoRel.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using TelnoRel.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using TelnoRel.Revit.FramingDimensioning.Commands;
using TelnoRel.Revit.FramingDimensioning.DataAccess.Repositories;
using TelnoRel.Tests.Helpers;
using Xunit;

namespace TelnoRel.Tests.FramingDimensioning
{
    public class SingleElementMeasurerGenericTests
    {
        private static SingleElementMeasurerGeneric Measurer(RevitModel model, View view) =>
            new SingleElementMeasurerGeneric(new DocumentContainer(model.UiDocument), new ElementMeasureRule { DimensionType = model.DimensionType },
                new DimensionTypesRepository(model.Document), view);

        [Fact]
        public void ElementGetsOneDimensionOfItsLengthInTheGivenView()
        {
            var model = new RevitModel();
            var section = model.Document.AddElement(new View());

            // Single fails unless exactly one dimension is made.
            var dimension = Measurer(model, section).Measure(model.Beam).Single();

            Assert.Equal(12, dimension.Value);
            Assert.Same(section, dimension.View);
            Assert.Same(model.DimensionType, dimension.DimensionType);
            // GetElement returning this same instance shows the dimension was added to the
            // document, not only built.
            Assert.Same(dimension, model.Document.GetElement(dimension.Id));
            // The measurer must close its transaction; one left open would keep IsModifiable true.
            Assert.False(model.Document.IsModifiable);
        }

        [Fact]
        public void WithoutViewTheActiveViewIsUsed()
        {
            var model = new RevitModel();

            Assert.Same(model.View, Measurer(model, null).Measure(model.Beam).Single().View);
        }

        [Fact]
        public void NoElementOrNoLocationLineGivesNoDimension()
        {
            var model = new RevitModel();

            // A null element gives null, while the grid, which the test expects to have no
            // location line, gives an empty sequence, so callers meet both results.
            Assert.Null(Measurer(model, null).Measure(null));
            Assert.Empty(Measurer(model, null).Measure(model.Grid));
        }

        [Fact]
        public void CommandIsRefusedWithoutLicence()
        {
            var model = new RevitModel();
            string message = "";

            var dialogs = UserDialogs.Answer(() => new MeasureSelectionCommand().Execute(model.Select(model.Beam), ref message, null));

            Assert.Equal("Warning", dialogs.Single().Kind);
            // Collecting every Dimension in the document shows the refused command added none.
            Assert.Empty(new FilteredElementCollector(model.Document).OfClass(typeof(Dimension)));
        }
    }
}
