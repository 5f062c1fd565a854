/*
 * Runs startProtected only when the licence check, given the other callback, returns true.
 */
using Ac.Gui.Forms;
using System;

namespace TelnoRel.Licensing
{
    public static class LicencingValidation
    {
        public static void StartIfValid(
        Action startProtected,
        Action checkSoftwarePotentialLicencing)
        {
            // Exceptions from the check or from startProtected are passed to ExceptionHandler.Show
            // and are not rethrown.
            try
            {
                if(Licenses.IsSpLicenceValid(checkSoftwarePotentialLicencing))
                {
                    startProtected();
                }
            }
            catch(Exception ex)
            {
                ExceptionHandler.Show(ex);
            }
        }
    }
}
