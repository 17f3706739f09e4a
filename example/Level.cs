// Does the Unity host's part: loads the scene the editor would, runs the frames, passes on clicks and trigger contacts.
using System;
using UnityEngine;

public class Level {
	public static Player player;
	public static escada escada;
	public static elevadorScript elevador;
	public static geladeiraScript geladeira;
	public static dogEvent dog;
	public static propriedades propriedades;
	public static GameObject rinoAction;

	/// <summary>
	/// Clears the scene list and rebuilds every object by hand, keeping the scripts in static
	/// fields so Main and the tests can reach them. Coroutines still waiting from an earlier load
	/// stay in Engine's list, but Engine.Frame skips them because their objects are no longer in
	/// the scene.
	/// </summary>
	public static void Load (int id) {
		Engine.scene.Clear ();
		// With the stub's 800 by 600 pixel camera at the origin, a size of 30 gives 2 * 30 / 600 =
		// 0.1 world units per pixel, which is the scale Click relies on.
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ().orthographicSize = 30;
		player = At ("Player", -20).AddComponent<Player> ();
		player.gameObject.tag = "Player";
		player.id = id;
		player.speed = 10;
		// Touch passes this collider to the trigger handlers.
		player.gameObject.AddComponent<Collider2D> ();
		escada = At ("escada_01", 0).AddComponent<escada> ();
		escada.seta = Hidden ("seta");
		escada.elevadorSpriteAberto = new Sprite ();
		At ("elevetor1", 0).AddComponent<SpriteRenderer> ();
		At ("elevetor2", 0).AddComponent<SpriteRenderer> ();
		elevador = At ("elevador", 0).AddComponent<elevadorScript> ();
		elevador.seta2 = Hidden ("seta2");
		elevador.elevadorSpriteAberto = new Sprite ();
		geladeira = At ("geladeira", -15).AddComponent<geladeiraScript> ();
		geladeira.gameObject.AddComponent<Animator> ();
		geladeira.opt = Hidden ("opt");
		geladeira.carne = Prefab ("carne");
		geladeira.rinoAction = rinoAction = Prefab ("rinoAction");
		rinoAction.AddComponent<rinoController> ();
		dog = At ("dog", -10).AddComponent<dogEvent> ();
		dog.gameObject.AddComponent<Animator> ();
		dog.gameObject.AddComponent<AudioSource> ();
		dog.blood = Hidden ("blood");
		dog.go = Hidden ("go");
		propriedades = new GameObject ("propriedades").AddComponent<propriedades> ();
	}

	static GameObject At (string name, float x) {
		var g = new GameObject (name);
		g.transform.position = new Vector3 (x, 1.5f, 0);
		return g;
	}

	static GameObject Hidden (string name) {
		var g = new GameObject (name);
		g.SetActive (false);
		return g;
	}

	/// <summary>
	/// Removed from the scene list so its behaviours never run and Find cannot see it; Instantiate
	/// copies it back into the scene as a live clone.
	/// </summary>
	static GameObject Prefab (string name) {
		var g = new GameObject (name);
		Engine.scene.Remove (g);
		return g;
	}

	public static void Run (float seconds) {
		for (float t = 0; t < seconds; t += 0.1f)
			Engine.Frame (0.1f);
	}

	/// <summary>
	/// Maps a world x to a screen x for the camera above: Click(-15) gives 250, and (250 - 400) *
	/// 0.1 = -15. Fire1 is held for exactly one frame, then released.
	/// </summary>
	public static void Click (float x) {
		Input.mousePosition = new Vector3 (x * 10 + 400, 300, 0);
		Input.buttons.Add ("Fire1");
		Engine.Frame (0.1f);
		Input.buttons.Clear ();
	}

	public static void Touch (Component c, bool enter = true) {
		// Calls the named method on every MonoBehaviour of the touched object, passing the
		// player's collider as the other side of the contact.
		c.gameObject.SendMessage (enter ? "OnTriggerEnter2D" : "OnTriggerExit2D", player.GetComponent<Collider2D> ());
	}

	static void Print (string step) {
		var at = player.transform.position;
		Console.WriteLine ($"{step}: x {at.x:0.##} y {at.y:0.##} option {geladeira.opt.activeSelf} meat {geladeiraScript.carneCaiu} gameOver {player.gameOver} blood {dog.blood.activeSelf} scream {dog.audio.isPlaying} panel {dog.go.activeSelf} arrow {escada.seta.activeSelf || elevador.seta2.activeSelf}");
	}

	public static void Main (string[] args) {
		Load (args.Length > 0 ? int.Parse (args[0]) : 2);
		Click (-15);
		Run (1);
		Touch (geladeira);
		Print ("fridge");
		// The meat step runs only when touching the fridge showed its option, which the tests see
		// with id 2, the default here.
		if (geladeira.opt.activeSelf) {
			player.isAnimation = true;
			Run (5);
			Print ("meat");
		}
		Click (-5);
		Run (4);
		Print ("dog");
		if (player.gameOver)
			return;
		Click (0);
		Run (1);
		Touch (escada);
		Print ("elevator");
		escada.subindoElevador ();
		Print ("up");
		Touch (elevador);
		elevador.descerElevador ();
		Print ("down");
	}
}
