using UnityEngine;

public class SinMove : MonoBehaviour {

	public Vector3 Amplitude; // амплитуда

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Adds the change in Amplitude * sin(time).
		transform.Translate(Amplitude * (Mathf.Sin(Time.time) - Mathf.Sin(Time.time - Time.deltaTime)));
	}
}
