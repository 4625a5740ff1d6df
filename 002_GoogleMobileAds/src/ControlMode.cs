using UnityEngine;

/// <summary>
/// Define the control mode of the game.
/// </summary>
public enum ControlMode
{
  /// <summary>
  /// Values start at 1, so a zero default is neither mode.
  /// </summary>
  simple = 1,
  touch = 2,
}
