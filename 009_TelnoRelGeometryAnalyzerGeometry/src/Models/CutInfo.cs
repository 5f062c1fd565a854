namespace TelnoRel.GeometryAnalyzer.Models
{
    /// <summary>
    /// A cut found in an element's geometry.
    /// </summary>
    public class CutInfo
    {
    }

    /// <summary>
    /// A face of an element's geometry.
    /// </summary>
    public class FaceInfo
    {
    }
}
