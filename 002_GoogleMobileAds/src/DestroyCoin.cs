using UnityEngine;

/// <summary>
/// Removes the coin pickup one second after it spawns, whether or not it was collected.
/// </summary>
public class DestroyCoin : MonoBehaviour {

	// Use this for initialization
	void Start () {        
        Destroy(this.gameObject, 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
