using UnityEngine;

public class FPS : MonoBehaviour {

public float updateInterval = 0.5f;

private float accum = 0.0f; // FPS accumulated over the interval
private int frames = 0; // Frames drawn over the interval
private float timeleft; // Left time for current interval

public void Start()
{
	if( !GetComponent<GUIText>() )
	{
		print ("FramesPerSecond needs a GUIText component!");
		enabled = false;
		return;
	}
	timeleft = updateInterval;
}

public void Update()
{
	timeleft -= Time.deltaTime;
	// Adds the instant frame rate scaled by timeScale; the readout is the mean of these per-frame
	// rates, not frames divided by time.
	accum += Time.timeScale/Time.deltaTime;
	++frames;
	
	// Interval ended - update GUI text and start new interval
	if( timeleft <= 0.0f )
	{
		// Two decimals, e.g. "59.87".
		GetComponent<GUIText>().text = "" + (accum/frames).ToString("f2");
		timeleft = updateInterval;
		accum = 0.0f;
		frames = 0;
	}
}
}
