using UnityEngine;

public class Rotate : MonoBehaviour {
	
	public Vector3 Rot;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rot is degrees per second, so rotation speed does not depend on frame rate.
		transform.Rotate(Rot * Time.deltaTime);
	}
}
