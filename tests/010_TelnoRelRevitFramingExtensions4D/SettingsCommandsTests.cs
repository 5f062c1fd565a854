/*
 * Checks that the smart assemblies and framing configuration settings commands, run without a
 * licence, each show a warning dialog and still return Succeeded to Revit.
 */
using System.Linq;
using Autodesk.Revit.UI;
using TelnoRel.Revit.FramingExtensions4D.Commands;
using TelnoRel.Tests.Helpers;
using Xunit;

namespace TelnoRel.Tests.FramingExtensions4D
{
    public class SettingsCommandsTests
    {
        /// <summary>
        /// Refused, the commands load none of their window's WPF types, which Mono lacks.
        /// </summary>
        [Fact]
        public void SettingsWindowsAreRefusedWithoutLicence()
        {
            var commandData = new RevitModel().Select();
            string message = "";
            Result smartAssemblies = Result.Failed, framing = Result.Failed;

            // UserDialogs.Answer records the dialogs raised while both commands run, so the two
            // warnings are one per command.
            var dialogs = UserDialogs.Answer(() =>
            {
                smartAssemblies = new SmartAssembliesSettingsCommand().Execute(commandData, ref message, null);
                framing = new FramingConfigurationCommand().Execute(commandData, ref message, null);
            });

            Assert.Equal(new[] { "Warning", "Warning" }, dialogs.Select(d => d.Kind));
            Assert.Equal((Result.Succeeded, Result.Succeeded), (smartAssemblies, framing));
        }
    }
}
