using UnityEngine;
using System.Collections;

public class rinoController : MonoBehaviour {
	private GameObject player;
	public static bool ok = false;
	private int c;
	// Use this for initialization
	void Start () {
		 
		player = GameObject.Find ("Player");
		gameObject.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
		StartCoroutine ("ep");
	}
	/// <summary>
	/// After 3 s, sets the static ok flag and deactivates this object, which halts its Update calls
	/// and coroutines.
	/// </summary>
	IEnumerator ep(){
		yield return new WaitForSeconds (3.0f);
		ok = true;
		gameObject.SetActive (false);
	}
}
