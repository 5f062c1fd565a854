/*
 * Bundles a Revit view, a list of elements and a tagging configuration into one settable holder
 * with no logic of its own.
 */
using System.Collections.Generic;
using TelnoRel.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using TelnoRel.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using Autodesk.Revit.DB;

internal class ElementsToTag {
    public View View {
        get;
        set;
    }
    /// <summary>
    /// No initializer, so this list is null until a caller assigns it.
    /// </summary>
    public List<ElementOrLinkedElement> ElementsComb {
        get;
        set;
    }
    public TaggingConfiguration TagConfig {
        get;
        set;
    }
}
