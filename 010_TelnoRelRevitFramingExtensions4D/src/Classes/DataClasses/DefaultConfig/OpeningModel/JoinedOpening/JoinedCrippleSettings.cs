/*
 * Adds a start offset and a flag for placing top cripples by a virtual header to the top cripple
 * settings, and can take its inherited values from an existing base instance.
 */
using TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using TelnoRel.Utilities;

namespace TelnoRel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening
  {
  public class JoinedCrippleSettings : TopCrippleSettings
    {
    #region Public properties

    public double StartOffset { get; set; }
    public bool   TopCripplesPlacingByVirtualHeader { get; set; }

    #endregion

    #region Construstors

    public JoinedCrippleSettings()
      { }

    public JoinedCrippleSettings(TopCrippleSettings settings)
      {
      // This constructor itself does not set the two added properties.
      ReflectionUtils.CopyBaseClassValuesToDerivedClass(settings, this);
      }

    #endregion
    }
  }
