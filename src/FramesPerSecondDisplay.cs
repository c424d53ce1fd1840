using UnityEngine;

public class FramesPerSecondDisplay : MonoBehaviour {
	
	private float 			timeleft;   // Left time for current interval
	private float 			fps			= 99;
    private float 			accum		= 0.0f; // FPS accumulated over the interval
    private int 			frames			= 0;  // Frames drawn over the interval
    
	void Update() {
		
		// For example, timeScale 1 and deltaTime 0.02 add 50.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// The text refreshes every 30 frames with the average over those frames.
		if( frames % 30 == 0 ) {
			// Until the first refresh, fps holds its initial 99.
			fps = accum/frames;
			GetComponent<GUIText>().text = "fps: "+fps;
			accum = 0.0f;
			frames = 0;
		}
	}
}
