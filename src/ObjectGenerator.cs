using UnityEngine;

public class ObjectGenerator : MonoBehaviour {

	public float Period = 3;
	private float timer;
	
	public GameObject Obj;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timer-=Time.deltaTime;
		if(timer<0){
			Instantiate(Obj, new Vector3(0, 0, 20), Quaternion.identity);
			timer=Period;
			// Each spawn shortens the gap by 5%, for example 3, then 2.85, then about 2.71
			// seconds, down to about 0.5.
			if(Period>0.5f) Period*=0.95f;
		}	
	}
}
