/*
 * Supplies a single value of type T on request through GetValue.
 */
namespace TelnoRel.Common.ValueProviders.Interfaces
{
    public interface IValueProvider<T>
    {
        T GetValue();
    }
}
