/*
 * Keeps a copy of a type's name, family name, UID, width and depth, taken from a
 * CommonTypeInfoBase, a SerializedType or raw values. Both IsEqaulTo overloads match a candidate
 * on name, family name and UID only, so differing width or depth never breaks a match, and a null
 * candidate gives false.
 */
using TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig {
    public class OriginalTypeInfoNotFoundInCurrentProject {
        public string TypeName { get; set; }
        /// <summary>
        /// TypeFamilyName has no setter, so only the constructors can assign it.
        /// </summary>
        public string TypeFamilyName { get; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }

        public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo) {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }

        public OriginalTypeInfoNotFoundInCurrentProject(SerializedType commonTypeInfo) {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }

        /// <summary>
        /// Family name comes before type name here, the reverse of the property order, so callers
        /// must pass them in this sequence.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth) {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
        }

        /// <summary>
        /// String == compares by value and treats two null names as equal.
        /// </summary>
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo) {
            return commonTypeInfo != null && (commonTypeInfo.TypeName == TypeName
                                              && commonTypeInfo.TypeFamilyName == TypeFamilyName
                                              && commonTypeInfo.TypeUID == TypeUID);
        }

        public bool IsEqaulTo(SerializedType commonTypeInfo) {
            return commonTypeInfo != null && (commonTypeInfo.TypeName == TypeName
                                              && commonTypeInfo.TypeFamilyName == TypeFamilyName
                                              && commonTypeInfo.TypeUID == TypeUID);
        }
    }
}
