/*
 * Holds a current and a new mark together with four sort-mark identifier strings, and renders all
 * six as one labelled line.
 */
namespace TelnoRel.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    public class SortMarkViewItem
    {
        //
        // ФУНКЦИИ.
        //

        public override string ToString()
        {
            // String concatenation turns any null property into empty text, so an unset value
            // shows as a bare label such as "New Mark : ".
            return "CurrentMark : " + CurrentMark + ", New Mark : " + NewMark + ", Sort Mark Id : " + SortMarkId +
                ", Last Sort Mark Id : " + LastSortMarkId + ", Calculated Index : " + CalculatedSortMarkId +
                ", Last Calculated Index : " + LastCalculatedSortMarkId;
        }

        //
        // СВОЙСТВА.
        //

        public string CurrentMark { get; set; }
        public string NewMark { get; set; }

        public string SortMarkId { get; set; }
        public string LastSortMarkId { get; set; }
        public string CalculatedSortMarkId { get; set; }
        public string LastCalculatedSortMarkId { get; set; }
    }
}
