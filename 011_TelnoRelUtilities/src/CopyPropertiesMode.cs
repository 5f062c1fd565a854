/*
 * Chooses whether property copies match by name, by attribute, or both.
 */
namespace TelnoRel.Utilities
{
    public enum CopyPropertiesMode
    {
        PropertyName,
        PropertyMatchAttribute,
        PropertyNameAndMathAttribute
    }
}
