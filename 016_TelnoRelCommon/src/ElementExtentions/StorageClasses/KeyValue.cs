namespace TelnoRel.ElementExtentions.StorageClasses
{
    /// <summary>
    /// A setting stored with an element.
    /// </summary>
    public class KeyValue
    {
    }
}
