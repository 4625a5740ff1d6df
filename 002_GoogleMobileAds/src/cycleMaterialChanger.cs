using UnityEngine;

public class cycleMaterialChanger : MonoBehaviour {

	public Material[] cycleMat;
	// Use this for initialization
	void Start () {
		// BycycleIndex indexes cycleMat directly and must lie within its bounds.
		transform.GetComponent<SkinnedMeshRenderer>().material = cycleMat[BikeSelectionScript.BycycleIndex];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
