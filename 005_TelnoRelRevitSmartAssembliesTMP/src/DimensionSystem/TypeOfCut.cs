/*
 * Defines a bit-flag enum for kinds of cut, where Cut is 3, so it carries the combined bits of
 * Opening (1) and Hole (2).
 */
using System;

namespace TelnoRel.Revit.SmartAssemblies.TMP.DimensionSystem
{
    [Flags]
    public enum TypeOfCut
    {
        /// <summary>
        /// Zero means no flag is set and is also the enum's default value.
        /// </summary>
        INVALID = 0,
        Opening = 1,
        Hole = 2,
        Cut = 3
    }
}
