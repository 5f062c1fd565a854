using Autodesk.Revit.DB;

namespace TelnoRel.WorkshopDrawings.TextNote.TextNotePossition {
    /// <summary>
    /// Strategy for placing a note beside a dimension; each method takes the same simplified
    /// position, so implementations should keep origin, underline start, alignment and direction
    /// consistent for one position.
    /// </summary>
    public interface ITextNotePossitionStrategy {
        /// <summary>
        /// In order to keep the same orientation as the main grid, change the possition of the TextNote
        /// </summary>
        /// <param name="dimension">The dimension used to calculate the possition of the text</param>
        /// <param name="simplifiedPosition">The simplified possition, used to calculate the possition of the text</param>
        XYZ GetTextNotePositionOrigin(Dimension dimension, PositionType simplifiedPosition);
        /// <summary>
        /// Underline start is computed separately from the note origin.
        /// </summary>
        XYZ TextNodeUnderlineStartPossition(Dimension dimension, PositionType simplifiedPosition);
        TextAlignFlags GetTextNoteTextAlignment(PositionType simplifiedPosition);
        XYZ GetTextNoteLineDirection(PositionType simplifiedPosition);
    }
}
