using UnityEngine;

public class Menu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI () {
		// Scene index 1 is the play scene and index 0 is this menu, as set by the build order.
		GUI.Label(new Rect(50, 20, 300, 100), "<size=60>WindyBall</size>");
		GUI.Label(new Rect(50, 120, 300, 30), "<size=14>специально для конкурса IGDC #107</size>");
		if(GUI.Button(new Rect(50, 150, 200, 40), "Play"))
			Application.LoadLevel(1);
		if(GUI.Button(new Rect(50, 200, 200, 40), "Quit"))
			Application.Quit();
	}
}
