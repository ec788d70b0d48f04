using UnityEngine;

public class Platform : MonoBehaviour {

	public float Speed = -1;
	public float Porog = -1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(new Vector3(0, 0, Speed * Time.deltaTime));
		// Once past Porog, the piece jumps forward by |Porog|. It keeps the overshoot, so the
		// track stays seamless.
		if(transform.position.z < Porog){
			Vector3 pos = transform.position;
			pos.z = transform.position.z + Mathf.Abs(Porog);
			transform.position = pos;
		}
	}
}
