/*
 * Schedules one local Android notification from the inspector-set fields when the component
 * starts.
 */
using UnityEngine;

public class LocalNotify : MonoBehaviour {

	public long time;
	public string title;
	public string subTitle;
	public string tickerText;
	public string extraInfo;
	public int request;
	public string smallIcon;
	public string largeIcon;


	// Use this for initialization
	void Start () {
		SetNotification ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void SetNotification(){
		// Cancels by the same request id before scheduling, so any notification already queued
		// under that id is cleared first.
		Prime31.EtceteraAndroid.cancelNotification (request);
		Prime31.EtceteraAndroid.scheduleNotification (time, title, subTitle, tickerText, extraInfo, request);

	}		
}
