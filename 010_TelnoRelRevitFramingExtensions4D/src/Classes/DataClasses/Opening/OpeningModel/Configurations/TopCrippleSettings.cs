namespace TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations
{
    /// <summary>
    /// Settings of the top cripples (studs) above an opening.
    /// </summary>
    public class TopCrippleSettings
    {
        public double Spacing { get; set; }
    }
}
