/*
 * Checks CantReplaceWarningSwallower by feeding it failure messages through the stub
 * FailuresAccessor, recording both its result and any task dialog text. A CannotMakeTypeCB failure
 * rolls back silently. A message with three attempted resolutions rolls back with a dialog. An
 * ordinary warning tried twice lets processing continue.
 */
using System;
using Autodesk.Revit.DB;
using TelnoRel.Revit.Extentions.Forms;
using TelnoRel.Tests.Helpers;
using Xunit;

namespace TelnoRel.Tests.RevitExtentions
{
    public class CantReplaceWarningSwallowerTests
    {
        private static readonly FailureDefinitionId OtherWarning = new FailureDefinitionId(Guid.NewGuid());

        /// <summary>
        /// The result starts as WaitForUserInput, which no test expects, so a run that never
        /// assigns it fails the assertion.
        /// </summary>
        private static (FailureProcessingResult Result, string Dialogs) Preprocess(params FailureMessageAccessor[] messages)
        {
            var result = FailureProcessingResult.WaitForUserInput;
            string dialogs = UserDialogs.TaskDialogs(() =>
                result = new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor(messages)));
            return (result, dialogs);
        }

        [Fact]
        public void CannotMakeTypeRollsBackWithoutDialog()
        {
            // The first message is not the built-in failure, so this also shows that messages
            // after the first are examined.
            var outcome = Preprocess(new FailureMessageAccessor(OtherWarning), new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB));

            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, outcome.Result);
            Assert.Equal("", outcome.Dialogs);
        }

        [Fact]
        public void MessageTriedThreeTimesRollsBackWithDialog()
        {
            var tried = FailureResolutionType.Default;
            // Only the second message has three attempts. The first one, with two attempts, would
            // on its own give Continue, as OtherWarningsContinue shows.
            var outcome = Preprocess(new FailureMessageAccessor(OtherWarning, tried, tried), new FailureMessageAccessor(OtherWarning, tried, tried, tried));

            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, outcome.Result);
            Assert.Contains("Cannot resolve failures - transaction will be rolled back.", outcome.Dialogs);
        }

        [Fact]
        public void OtherWarningsContinue()
        {
            var outcome = Preprocess(new FailureMessageAccessor(OtherWarning, FailureResolutionType.Default, FailureResolutionType.Default));

            Assert.Equal(FailureProcessingResult.Continue, outcome.Result);
            Assert.Equal("", outcome.Dialogs);
        }
    }
}
