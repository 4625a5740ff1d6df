/*
 * Enumerates click error kinds with fixed integer values zero to three.
 */
using UnityEngine;

namespace ChartboostSDK
{
  public enum CBClickError
  {
    UriInvalid        = 0,
    UriUnrecognized   = 1,
    AgeGateFailure    = 2,
    Internal          = 3,
  }
}
