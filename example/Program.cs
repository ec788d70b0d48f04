// Does the Unity player's part.
using UnityEngine;
using static UnityEngine.Application;
using static System.Console;

/// <summary>
/// Build is the loader the stub calls on each level change: level 0 creates only the menu, and
/// every other level builds the ball, the track, a hidden obstacle template and a generator that
/// holds it.
/// </summary>
public static class Program {
	public static void Build (int level) {
		if(level == 0){
			new GameObject("Menu").AddComponent<Menu>();
			return;
		}
		GameObject ball = new GameObject("Ball");
		ball.AddComponent<Rigidbody>().transform.position = new Vector3(0, 1, -3);
		ball.AddComponent<Move>();
		new GameObject("Track").AddComponent<Platform>();
		// The second argument keeps the obstacle out of Application.objects, so it is never
		// updated or printed and serves only as the generator's template.
		GameObject obstacle = new GameObject("Obstacle", true);
		obstacle.AddComponent<Renderer>();
		obstacle.AddComponent<Object>();
		obstacle.AddComponent<Rotate>().Rot = new Vector3(0, 90, 0);
		obstacle.AddComponent<SinMove>().Amplitude = new Vector3(0.5f, 0, 0);
		new GameObject("Generator").AddComponent<ObjectGenerator>().Obj = obstacle;
	}

	public static void Main () {
		loader = Build;
		LoadLevel(0);
		Load();
		string line;
		while(!quit && (line = ReadLine()) != null){
			string[] w = line.Split(' ');
			if(w[0] == "hold") Input.Horizontal = float.Parse(w[1]);
			if(w[0] == "click") GUI.click = (float.Parse(w[1]), float.Parse(w[2]));
			// Every input line advances one frame unless it is "run n", which advances n frames.
			for(int i = w[0] == "run" ? int.Parse(w[1]) : 1; i > 0; i--) Frame();
			GUI.drawn.ForEach(d => WriteLine(d));
			foreach(GameObject o in objects)
				WriteLine($"{o.name} {o.transform.position} {o.transform.eulerAngles} {o.GetComponent<Renderer>()?.material.color}");
		}
	}
}
