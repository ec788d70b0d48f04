/*
 * Pushes the rigidbody sideways from the horizontal axis, counts score as seconds survived, and
 * sets game over when the object falls below y -10 or drifts behind z -4. After game over, time
 * scale eases toward zero and OnGUI swaps the HUD for a score screen whose buttons reload a scene.
 */
using UnityEngine;

public class Move : MonoBehaviour {

	public float Force = 1; 
	private float Pos;
	
	public bool isGameOver;
	
	public float score;

	void Start () {
		Pos = transform.position.z;
		isGameOver = false;
	}
	
	void Update () {
		rigidbody.AddForce(new Vector3(Input.GetAxis("Horizontal") * 1.2f, 0, 0), ForceMode.Acceleration);
		if(transform.position.y < -10){
			Vector3 p = transform.position;
			p.y = 1;
			p.x = 0;
			// The reset point z -3 sits in front of the -4 limit, so only the fall triggers game
			// over here.
			p.z = -3;
			transform.position = p;
			isGameOver = true;
		}
		
		if(!isGameOver) score += Time.deltaTime;
		
		if(transform.position.z < -4) isGameOver = true;
		
		// Time.deltaTime is scaled by timeScale, so each step shrinks as play slows.
		if(isGameOver) Time.timeScale = Mathf.Lerp(Time.timeScale, 0, Time.deltaTime * 4);
	}
	
	void OnGUI() {
		if(isGameOver){
			GUI.Label(new Rect(50, Screen.height/2 - 50, Screen.width - 100, 100), "<size=50>GAME OVER</size>");
			GUI.Label(new Rect(50, Screen.height/2 + 50, Screen.width - 100, 100), "<size=30>SCORE: " + score + "</size>");
			if(GUI.Button(new Rect(50, Screen.height/2 + 90, 200, 35), "Menu")){
				Application.LoadLevel(0);
				// Without this the near-zero time scale would carry into the loaded scene.
				Time.timeScale = 1;
			}
			if(GUI.Button(new Rect(270, Screen.height/2 + 90, 200, 35), "Restart")){
				Application.LoadLevel(1);
				Time.timeScale = 1;
				isGameOver = false;
			}
		}else{
			if(GUI.Button(new Rect(10, 10, 100, 35), "Menu")){
				Application.LoadLevel(0);
				Time.timeScale = 1;
			}
			GUI.Label(new Rect(10, 50, 200, 100), "Управление: Стрелки влево и вправо. Постарайтесь остаться в движении");
			GUI.Label(new Rect(20, Screen.height - 50, 250, 50), "<size=40>" + score + "</size>");
		}
	}

}
