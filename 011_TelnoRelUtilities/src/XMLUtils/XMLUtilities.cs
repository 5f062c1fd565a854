/*
 * Declares two-state result enums for XML reading and validation, each either Success or Failed.
 */
using TelnoRel.Utilities.Properties;
using System.Windows.Controls;
using System.Windows;

namespace TelnoRel.Utilities.XMLUtils
{
    public enum ReadResult
    {
        Success,
        Failed
    }
    public enum ValidationResult
    {
        Success,
        Failed       
    }
}
