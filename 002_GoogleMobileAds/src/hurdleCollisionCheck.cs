using UnityEngine;

public class hurdleCollisionCheck : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void gameOver() {
		GuiController.gameOver = true;
	}

	void OnCollisionEnter (Collision c) {

		if ( c.gameObject.name == "Motorbike" ) {
			// Game over comes one second after the hit, only for an object named exactly
			// Motorbike.
			Invoke("gameOver",1);
		}
		
	}

}
