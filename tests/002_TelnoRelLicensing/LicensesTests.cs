/*
 * Exercises the licensing entry points against the licence agent of stubs/, which grants nothing,
 * so every licence check here is refused. UserDialogs.Answer captures each message box the code
 * would show as a text and kind pair, which lets a test assert both the return value and the exact
 * dialogs. A refusal gives the licence warning, any other exception gives an Error dialog with its
 * message, and a null delegate shows nothing. The last test reads a DistributorConfiguration from
 * XML with an appSettings section.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using TelnoRel.Licensing;
using TelnoRel.Tests.Helpers;
using Xunit;

namespace TelnoRel.Tests.Licensing
{
    public class LicensesTests
    {
        private const string Warning = "You don't have a license for this feature. Please check your Licensing Status.";

        [Fact]
        public void RefusedLicenceWarnsAndTheToolDoesNotRun()
        {
            bool ran = false;
            // The licence check is the tool's first step, so the refusal stops the tool before ran
            // is set.
            var dialogs = UserDialogs.Answer(() => Licenses.LaunchProtectedTool(() =>
            {
                Licenses.CheckForTrussRtLicense();
                ran = true;
            }));

            Assert.False(ran);
            Assert.Equal(new[] { (Warning, "Warning") }, dialogs);
        }

        [Fact]
        public void FunctionAndValidityCheckGiveFalseWhenRefused()
        {
            bool launched = true, valid = true;
            var dialogs = UserDialogs.Answer(() =>
            {
                launched = Licenses.LaunchProtectedToolFunction(() => { Licenses.CheckForWallLicense(); return true; });
                // The check is passed as a method group; the refusal becomes false after the
                // warning is shown.
                valid = Licenses.IsSpLicenceValid(Licenses.CheckForSmartAssembliesLicense);
            });

            Assert.False(launched);
            Assert.False(valid);
            Assert.Equal(new[] { Warning, Warning }, dialogs.Select(d => d.Text));
        }

        [Fact]
        public void NullDelegatesShowNothing()
        {
            bool launched = true, valid = true;
            var dialogs = UserDialogs.Answer(() =>
            {
                // A null delegate gives false and no dialog, not an exception.
                Licenses.LaunchProtectedTool(null);
                launched = Licenses.LaunchProtectedToolFunction(null);
                valid = Licenses.IsSpLicenceValid(null);
            });

            Assert.False(launched);
            Assert.False(valid);
            Assert.Empty(dialogs);
        }

        [Fact]
        public void OtherErrorsShowTheErrorDialog()
        {
            bool launched = true;
            var dialogs = UserDialogs.Answer(() =>
            {
                Licenses.LaunchProtectedTool(() => throw new InvalidOperationException("tool failed"));
                launched = Licenses.LaunchProtectedToolFunction(() => throw new InvalidOperationException("tool failed"));
            });

            Assert.False(launched);
            Assert.Equal(new[] { ("tool failed", "Error"), ("tool failed", "Error") }, dialogs);
            // Unlike the launchers, IsSpLicenceValid does not catch an exception that is not a
            // refusal; it reaches the caller.
            Assert.Throws<InvalidOperationException>(() => Licenses.IsSpLicenceValid(() => throw new InvalidOperationException()));
        }

        [Fact]
        public void StartIfValidStartsNothingWithoutLicence()
        {
            bool started = false;
            var dialogs = UserDialogs.Answer(() =>
            {
                // The start action runs only after the check passes. A refusal gives the warning,
                // and any other failure of the check gives the Error dialog with its message.
                LicencingValidation.StartIfValid(() => started = true, Licenses.CheckForSmartBrowserLicense);
                LicencingValidation.StartIfValid(() => started = true, () => throw new InvalidOperationException("check failed"));
            });

            Assert.False(started);
            Assert.Equal(new[] { (Warning, "Warning"), ("check failed", "Error") }, dialogs);
        }

        [Fact]
        public void DistributorConfigurationGivesItsAppSettings()
        {
            const string xml = "<configuration><appSettings><add key=\"Distributor\" value=\"North\" /><add key=\"Region\" value=\"EU\" /></appSettings></configuration>";

            var configuration = (DistributorConfiguration)new XmlSerializer(typeof(DistributorConfiguration)).Deserialize(new StringReader(xml));

            // The assertion also fixes the order: the Adds entries come in document order, each
            // turned into a key=value string.
            Assert.Equal(new[] { "Distributor=North", "Region=EU" }, configuration.AppSettings.Adds.Select(a => a.Key + "=" + a.Value));
        }
    }
}
