/*
 * Lists the curve shapes a regression can fit: linear, logarithmic, or power.
 */
namespace TelnoRel.Utilities.Regression
{
    public enum RegressionType
    {
        Linear,
        Logarithmic,
        Power,
    }
}
