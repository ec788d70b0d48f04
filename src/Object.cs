/*
 * Puts the object at a random x in -1.2..1.2 with a random colour, then moves it along z by Speed
 * per second until z -20 destroys it.
 */
using UnityEngine;

public class Object : MonoBehaviour {
	public float Speed = -1;

	// Use this for initialization
	void Start () {
		Vector3 pos = transform.position;
		pos.x = Random.Range(-1.2f, 1.2f);
		transform.position = pos;
		Color color = renderer.material.color;
		color.r = Random.Range(0f, 1f);
		color.g = Random.Range(0f, 1f);
		color.b = Random.Range(0f, 1f);
		renderer.material.color = color;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(new Vector3(0, 0, Speed * Time.deltaTime));
		if(transform.position.z < -20)
			Destroy(gameObject);
	}
}
