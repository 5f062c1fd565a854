namespace TelnoRel.Utilities
{
    public static class ReflectionUtils
    {
        /// <summary>
        /// Copies each public property of the base type that can be read and written from source
        /// to target.
        /// </summary>
        public static void CopyBaseClassValuesToDerivedClass<TBase, TDerived>(TBase source, TDerived target) where TDerived : TBase
        {
            foreach (var property in typeof(TBase).GetProperties())
            {
                if (property.CanRead && property.CanWrite)
                {
                    property.SetValue(target, property.GetValue(source));
                }
            }
        }
    }
}
