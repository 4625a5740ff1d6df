/*
 * Saves a numbered PNG screenshot each time F9 is pressed.
 */
using UnityEngine;
using System.IO;

public class TakeScreenshot : MonoBehaviour {

	private int screenshotCount = 0;

	// Update is called once per frame
	void Update () {

		if( Input.GetKeyDown( "f9" ) ) {
			string fileName;
			// Counts past any file name that already exists; if screenshot1 and screenshot2 exist,
			// the next file is screenshot3.
			do {
				screenshotCount++;
				fileName = "screenshot" + screenshotCount + ".png";
			} while( File.Exists( fileName ) );
			Application.CaptureScreenshot( fileName );
			
		}
	}
}
