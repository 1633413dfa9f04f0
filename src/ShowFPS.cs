/*
 * Counts the frames in each one-second interval via InvokeRepeating and draws that count on
 * screen.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour {

	private int FPSLastAll;
	private int FPS;

	// Use this for initialization
	void Start () {
	
		InvokeRepeating("OneSec", 0, 1);
	}
	
	void OneSec(){
		// The first run counts from zero.
		FPS = Time.frameCount-FPSLastAll;
		FPSLastAll = Time.frameCount;
	}

	void OnGUI(){

		GUI.Label(new Rect (20, 50,50,50), FPS.ToString());
	}
}
