namespace TelnoRel.WorkshopDrawings.TextNote.Persistance
{
    /// <summary>
    /// What is kept of a placed text note.
    /// </summary>
    public class TextNoteExtendedInfo
    {
    }
}
