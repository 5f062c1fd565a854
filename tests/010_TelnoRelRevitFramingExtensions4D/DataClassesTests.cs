/*
 * Checks three small data classes: equality on the record of a type not found in the project, the
 * copy of top cripple settings into joined ones, and the validator that accepts any curve.
 */
using TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening;
using TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using TelnoRel.Revit.FramingExtensions4D.Classes.Framing.Update;
using Xunit;

namespace TelnoRel.Tests.FramingExtensions4D
{
    public class DataClassesTests
    {
        [Fact]
        public void TypeNotFoundMatchesOnFamilyTypeAndUidOnly()
        {
            var missing = new OriginalTypeInfoNotFoundInCurrentProject("Stud", "45x145", "uid-1", 45, 145);

            // The record has width 45 and this type has width 50, yet they still match, so width
            // plays no part in the comparison.
            Assert.True(missing.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "45x145", TypeUID = "uid-1", Width = 50 }));
            Assert.True(missing.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "Stud", TypeName = "45x145", TypeUID = "uid-1" }));
            // The UID comparison is case-sensitive, so "uid-1" does not match "UID-1".
            Assert.False(missing.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "Stud", TypeName = "45x145", TypeUID = "UID-1" }));
            Assert.False(missing.IsEqaulTo((SerializedType)null));
        }

        [Fact]
        public void JoinedCrippleSettingsCopyTheTopCrippleSettings()
        {
            // Only Spacing is carried over from the top cripple settings; StartOffset stays at its
            // default 0.
            var joined = new JoinedCrippleSettings(new TopCrippleSettings { Spacing = 0.4 });

            Assert.Equal(0.4, joined.Spacing);
            Assert.Equal(0, joined.StartOffset);
        }

        [Fact]
        public void EmptyValidatorAcceptsEveryCurve()
        {
            Assert.True(new EmptyValidator().IsCurveValidForFrame(null));
        }
    }
}
