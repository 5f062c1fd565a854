using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using TelnoRel.Common.ValueProviders.Interfaces;
using TelnoRel.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

namespace TelnoRel.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Dimensions an element along its location line, end to end.
    /// </summary>
    public class ElementMeasurerGeneric
    {
        private readonly UIDocument _uiDoc;
        private readonly IValueProvider<View> _viewProvider;

        public ElementMeasurerGeneric(UIDocument uiDoc, IValueProvider<View> viewProvider = null)
        {
            _uiDoc = uiDoc;
            _viewProvider = viewProvider;
        }

        public Dimensioner Dimensioner { get; } = new Dimensioner();

        /// <summary>
        /// Makes one dimension of the dimensioner's type in the given view, else in the provider's
        /// view, else in the active view. An element with no location line gets none.
        /// </summary>
        public IList<Dimension> MeasureElement(Element element, ElementMeasureRule rule, View view)
        {
            var dimensions = new List<Dimension>();
            if (!(element.Location is LocationCurve location))
            {
                return dimensions;
            }

            Curve curve = location.Curve;
            var references = new ReferenceArray();
            references.Append(curve.GetEndPointReference(0));
            references.Append(curve.GetEndPointReference(1));

            Document document = _uiDoc.Document;
            using (var transaction = new Transaction(document, "Measure element"))
            {
                transaction.Start();
                dimensions.Add(document.Create.NewDimension(view ?? _viewProvider?.GetValue() ?? _uiDoc.ActiveView,
                    Line.CreateBound(curve.GetEndPoint(0), curve.GetEndPoint(1)), references, Dimensioner.DimensionType));
                transaction.Commit();
            }
            return dimensions;
        }
    }

    /// <summary>
    /// Makes dimensions of one dimension type.
    /// </summary>
    public class Dimensioner
    {
        public DimensionType DimensionType { get; set; }
    }
}
