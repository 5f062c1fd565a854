/*
 * Holds a Revit dimension and an independent tag together, so the two annotations for one measured
 * element travel as a single value.
 */
using Autodesk.Revit.DB;


namespace TelnoRel.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Опис вимірювання елемента
    /// </summary>
    public class DimensionAndTag
    {
        /// <summary>
        /// Розмір
        /// </summary>
        public Dimension Dimension { get; set; }
        /// <summary>
        /// Позначка
        /// </summary>
        public IndependentTag Tag { get; set; }

        #region constructors
        /// <summary>
        /// Stores both references exactly as given, without checks, so either may be null; the
        /// public setters also let callers swap them later.
        /// </summary>
        public DimensionAndTag(Dimension dimension, IndependentTag tag)
        {
            Dimension = dimension;
            Tag = tag;
        }
        #endregion
    }
}
