/*
 * xUnit tests that drive the example game through the stub engine. The constructor resets the
 * shared statics (object list, loader, time and input) before each test, since all tests share
 * them. Each test then loads a level or builds objects by hand, advances frames, and checks
 * positions, scores, drawn labels and the loaded level. Click sets a click that lasts for one
 * frame, and Get returns the newest matching component among the listed objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.Application;
using static Xunit.Assert;

public class Tests {
	public Tests () {
		objects.Clear();
		loader = Program.Build;
		Time.time = 0;
		Time.timeScale = 1;
		Input.Horizontal = 0;
	}

	/// <summary>
	/// The level loads at once, so its objects exist before the first Frame.
	/// </summary>
	static void Load (int level) { LoadLevel(level); Application.Load(); }
	static void Run (int frames) { for(int i = 0; i < frames; i++) Frame(); }
	static void Click (float x, float y) { GUI.click = (x, y); Run(1); }
	static bool Drawn (string text) => GUI.drawn.Exists(d => d.text == text);
	/// <summary>
	/// Last picks the newest match, so after a restart it finds the new Move.
	/// </summary>
	static T Get<T> () => objects.SelectMany(o => o.components).OfType<T>().Last();

	[Fact]
	public void Menu () {
		Load(0);
		Click(0, 0);
		True(Drawn("<size=60>WindyBall</size>") && Drawn("Play") && Drawn("Quit") && loadedLevel == 0 && !quit);
		Click(60, 210);
		True(quit);
		Click(60, 160);
		Equal(1, loadedLevel);
	}

	[Fact]
	public void MovePlaying () {
		Load(1);
		Input.Horizontal = 1;
		Run(30);
		Move move = Get<Move>();
		True(move.transform.position.x > 0 && Drawn("<size=40>" + move.score + "</size>"));
		// Thirty frames of 1/60 s are 0.5 s, and the score is expected to equal that.
		Equal(0.5, move.score, 4);
		Click(15, 15);
		Equal(0, loadedLevel);
	}

	[Fact]
	public void MoveRoundEnd () {
		Load(1);
		Move move = Get<Move>();
		move.transform.position = new Vector3(2, -11, 0);
		Run(1);
		True(move.isGameOver && move.transform.position == new Vector3(0, 1, -3));
		move.isGameOver = false;
		move.transform.position = new Vector3(0, 1, -5);
		Run(1);
		float score = move.score;
		Run(30);
		True(move.isGameOver && move.score == score && Time.timeScale is > 0 and < 1 && Drawn("<size=50>GAME OVER</size>") && Drawn("<size=30>SCORE: " + score + "</size>"));
		Click(300, 400);
		True(move != Get<Move>() && Time.timeScale == 1);
	}

	[Fact]
	public void Object () {
		GameObject o = new GameObject("Obstacle");
		Renderer renderer = o.AddComponent<Renderer>();
		o.AddComponent<Object>().transform.position = new Vector3(0, 0, -19);
		Run(30);
		True(o.transform.position.x is >= -1.2f and <= 1.2f && renderer.material.color != default);
		// Thirty frames are 0.5 s, so a move from -19 to -19.5 means 1 unit per second toward -z.
		// After 31 more frames z is about -20.02, and the object is expected to be gone.
		Equal(-19.5, o.transform.position.z, 4);
		Run(31);
		Empty(objects);
	}

	[Fact]
	public void ObjectGenerator () {
		Load(1);
		Run(1);
		Equal(new Vector3(0, 0, 20), Get<Object>().transform.position);
		Run(178);
		// The four objects are the ball, the track, the generator and one obstacle; the template
		// is not listed.
		Equal(4, objects.Count);
		Run(4);
		Equal(5, objects.Count);
		Equal(3 * 0.95 * 0.95, Get<ObjectGenerator>().Period, 4);
		Run(4000);
		True(objects.Count < 99);
	}

	[Fact]
	public void Platform () {
		Load(1);
		Platform track = Get<Platform>();
		track.Speed = -90;
		Run(1);
		Equal(-0.5, track.transform.position.z, 4);
	}

	[Fact]
	public void Rotate () {
		Load(1);
		Run(61);
		// The generator's copy is made in the first frame and updated from the second, so the 90
		// degrees come from 60 updates of 1/60 s.
		Equal(90, Get<Rotate>().transform.eulerAngles.y, 3);
	}

	[Fact]
	public void SinMove () {
		new GameObject("Sway").AddComponent<SinMove>().Amplitude = new Vector3(0.5f, 0, 0);
		Run(90);
		Equal(0.5 * Mathf.Sin(Time.time), Get<SinMove>().transform.position.x, 4);
	}
}
