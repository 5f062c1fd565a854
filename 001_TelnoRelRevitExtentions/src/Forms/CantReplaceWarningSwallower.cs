/*
 * Inspects a Revit transaction's failure messages, rolling back when any message has had three
 * resolution attempts or reports that a family type cannot be made, and otherwise continuing.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelnoRel.Revit.Extentions.Forms {
	public class CantReplaceWarningSwallower : IFailuresPreprocessor {
		public FailureProcessingResult PreprocessFailures( FailuresAccessor failuresAccessor ) {
			IList<FailureMessageAccessor> failures = failuresAccessor.GetFailureMessages();
			foreach ( FailureMessageAccessor thisMessage in failures ) {
				int numAttempts = failuresAccessor.GetAttemptedResolutionTypes( thisMessage ).Count();
				// The attempt check runs before the type check, so a message already tried three
				// times shows the dialog.
				if ( numAttempts >= 3 ) {
					TaskDialog.Show( "Error", "Cannot resolve failures - transaction will be rolled back." );
					return FailureProcessingResult.ProceedWithRollBack;
				}
				// This failure rolls back silently, without a dialog.
				if ( thisMessage.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB ) { return FailureProcessingResult.ProceedWithRollBack; }
			}
			// Reached only when no message forced a rollback.
			return FailureProcessingResult.Continue;
		}
	}
}
