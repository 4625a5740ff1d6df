/*
 * Lists three status bar behaviors, numbered zero to two explicitly.
 */
using UnityEngine;

namespace ChartboostSDK
{
  public enum CBStatusBarBehavior
  {
    Ignore = 0,
    RespectButtons = 1,
    Respect = 2,
  }
}
