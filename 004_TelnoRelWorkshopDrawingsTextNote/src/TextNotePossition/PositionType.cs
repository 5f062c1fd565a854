namespace TelnoRel.WorkshopDrawings.TextNote.TextNotePossition
{
    /// <summary>
    /// The simplified position of a note beside a dimension.
    /// </summary>
    public enum PositionType
    {
    }
}
