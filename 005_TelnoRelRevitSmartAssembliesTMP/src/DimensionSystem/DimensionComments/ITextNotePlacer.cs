/*
 * Declares a contract that turns a list of DimensionInfo entries, plus a dimensioning type and a
 * priority item type, into a list of TextNoteExtendedInfo results.
 */
using TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using TelnoRel.WorkshopDrawings.TextNote.Persistance;
using System.Collections.Generic;

namespace TelnoRel.Revit.SmartAssemblies.TMP.DimensionSystem.DimensionComments
{
    public interface ITextNotePlacer
    {
        List<TextNoteExtendedInfo> CreateTextNotes(List<DimensionInfo> all, DimensioningType dimType, DimensionableItemType priorityType);
    }
}
