using UnityEngine;

namespace ChartboostSDK
{
  /// <summary>
  /// Defines a set of level type constants to use with the level achieved method.
  /// See: https://answers.chartboost.com/hc/en-us/articles/204852126-Event-Tracking-.
  /// </summary>
  public enum CBLevelType
  {
    /// <summary>
    /// Values start at 1; a zero default matches no level type. Members marked with a star are
    /// extra types beyond the first three.
    /// </summary>
    HIGHEST_LEVEL_REACHED = 1,                         //Use HIGHEST_LEVEL_REACHED for games that have levels that are completed sequentially
    CURRENT_AREA = 2,                                //Use CURRENT_AREA for games that involve exploring different areas (the user might not have completed area 1 before moving onto area 2).
    CHARACTER_LEVEL = 3,                             //Use CHARACTER_LEVEL for games that have an experience-point system.
    OTHER_SEQUENTIAL = 4,                            //*OTHER_SEQUENTIAL: additional level type that can only increase over time.
    OTHER_NONSEQUENTIAL = 5,                         //*OTHER_NONSEQUENTIAL: additional level type that does not specify progression.
  };
}
