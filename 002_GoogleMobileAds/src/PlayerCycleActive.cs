/*
 * Enables the cycle chosen by PlayerSelection_Script.BIKEIndex in Awake, before any Start runs.
 */
using UnityEngine;

public class PlayerCycleActive : MonoBehaviour {
    public GameObject[] PlayerCycle;

    void Awake()
    {
        PlayerCycle[PlayerSelection_Script.BIKEIndex].SetActive(true);
    }
}
