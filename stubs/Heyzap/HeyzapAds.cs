// Stand-in for the Heyzap ads SDK: no ad network is reached; it prints what it does.
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public static void Start(string publisherId, int options)
        {
            Debug.Log("Heyzap started: " + publisherId);
        }
    }
}
