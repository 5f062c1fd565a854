using System;
using System.IO;
using TelnoRel.Utilities.AppDomainUtils;

namespace TelnoRel.Utilities.ErrorLogUtils
{
    public static class ErrorLogger
    {
        /// <summary>
        /// Appends the time and the exception to ErrorLog.txt in the product's data folder.
        /// </summary>
        public static void LogError(Exception exception)
        {
            File.AppendAllText(ApplicationData.GetFileName("ErrorLog.txt", false),
                DateTime.Now.ToString("s") + " " + exception + Environment.NewLine);
        }
    }
}
