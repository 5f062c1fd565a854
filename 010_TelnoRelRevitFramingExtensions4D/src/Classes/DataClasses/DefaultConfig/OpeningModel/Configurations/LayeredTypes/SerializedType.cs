namespace TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// A member type as the default configuration file keeps it.
    /// </summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
