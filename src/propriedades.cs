/*
 * Holds fixed rotation and scale values for three characters, with one instance of each on
 * propriedades.
 */
using UnityEngine;
using System.Collections;

public class Macaco {
	public Quaternion rot = new Quaternion(0,180,0,1);
	public Vector3 scl = new Vector3(4.6f,4.37f,1f);
}

public class Rinoceronte {
	public Quaternion rot = new Quaternion(0,180,0,1);
	public Vector3 scl = new Vector3(7,7,1);
}

public class Camaleao {
	public Quaternion rot = new Quaternion(0,180,0,1);
	public Vector3 scl = new Vector3(5.6f,5.37f,1f);
}

public class propriedades : MonoBehaviour {
	public bool jaula;
	public Macaco mac = new Macaco ();
	public Rinoceronte rino = new Rinoceronte ();
	public Camaleao cam = new Camaleao ();
	public void chama(){
		StartCoroutine ("waits");
	}
	/// <summary>
	/// While jaula is true, a new waits coroutine starts every frame. Each one logs "UI" and then
	/// "AI" ten seconds later.
	/// </summary>
	void Update () {
		if (jaula) {
			chama ();
		}
	}

	IEnumerator waits(){
		Debug.Log ("UI");
		yield return new WaitForSeconds (10f);
		Debug.Log ("AI");
	}
}
