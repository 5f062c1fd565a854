using Autodesk.Revit.UI;

namespace TelnoRel.ElementExtentions
{
    /// <summary>
    /// Hands the active document on to the tools that work in it.
    /// </summary>
    public class DocumentContainer
    {
        public DocumentContainer(UIDocument uiDoc)
        {
            UiDoc = uiDoc;
        }

        public UIDocument UiDoc { get; }
    }
}
