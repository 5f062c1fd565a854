/*
 * Measures one Revit element against a single measure rule and returns the dimensions made by a
 * fresh ElementMeasurerGeneric. The constructor stores the document container, rule,
 * dimension-type repository and an optional view; each Measure call builds a new measurer, gives
 * it the rule's dimension type and hands over the work.
 */
using TelnoRel.Common.ValueProviders.Implementations;
using TelnoRel.Common.ValueProviders.Interfaces;
using TelnoRel.ElementExtentions;
using TelnoRel.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using TelnoRel.Revit.FramingDimensioning.DataAccess.Repositories;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TelnoRel.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class SingleElementMeasurerGeneric : IElementMeasurer<Element>
    {
        #region CTOR

        public SingleElementMeasurerGeneric(DocumentContainer docH, ElementMeasureRule rule, DimensionTypesRepository dimensionTypeProvider, View view)
        {
            _docH = docH;
            _measurementRule = rule;
            _dimensionTypeProvider = dimensionTypeProvider;
            _view = view;
        }
        #endregion

        #region FIELDS

        DocumentContainer _docH;
        ElementMeasureRule _measurementRule;
        DimensionTypesRepository _dimensionTypeProvider;
        View _view;
        #endregion

        #region METHODS
        public IEnumerable<Dimension> Measure(Element item)
        {
            // Stays null when item is null, so callers get null rather than an empty list.
            IList<Dimension> result = null;
            if (item != null)
            {
                ElementMeasurerGeneric elementMeasurer;
                // A supplied view is wrapped in a QuickProvider for the measurer; without one, the
                // measurer gets only the UI document.
                if (_view != null)
                {
                    elementMeasurer = new ElementMeasurerGeneric(_docH.UiDoc,
                    new QuickProvider<View>(_view)
                    );
                }
                else
                {
                    elementMeasurer = new ElementMeasurerGeneric(_docH.UiDoc);
                }

                // The type is looked up by the rule's dimension type id and set before
                // MeasureElement runs.
                elementMeasurer.Dimensioner.DimensionType = _dimensionTypeProvider.GetDimensionType(_measurementRule.DimensionType.Id);

                // The view, which may be null, is passed again here alongside the rule.
                result = elementMeasurer.MeasureElement(item, _measurementRule, _view);
            }

            return result;
        }
        #endregion
    }
}
