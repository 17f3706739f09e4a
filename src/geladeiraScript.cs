/*
 * Runs the fridge scene once. Entering the trigger as player id 2 while contador is 0 shows opt.
 * When Player.isAnimation is later set, Update plays the "action" animation, starts the waits
 * coroutine, and raises contador, so neither the option nor the sequence repeats.
 */
using UnityEngine;
using System.Collections;

public class geladeiraScript : MonoBehaviour {
	public bool act = false;
	public GameObject opt;
	public GameObject player;
	public Animator anim;
	public GameObject carne;
	public int contador;
	public GameObject rinoAction;
	private Object r;
	public static bool carneCaiu = false;
	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Player");
		anim = gameObject.GetComponent<Animator>();
		contador = 0;
		// carneCaiu is static and outlives scene reloads, so it is reset here.
		carneCaiu = false;
	}
	
	// Update is called once per frame
	void Update () {
			// Fazer a animação da Geladeira
			if (player.GetComponent<Player> ().isAnimation && contador == 0) {
				anim.SetBool ("action", true);
				player.GetComponent<Player>().isAnimation =  false;
				Debug.Log ("God");
				StartCoroutine ("waits");
				player.SetActive (true);
				contador++;
		}
	}
	
	/// <summary>
	/// The timeline runs 4 seconds in total. rinoAction appears at 0s, the animation stops at 2s,
	/// the meat spawns at 3s, and at 4s the rhino is destroyed and carneCaiu is set, which dogEvent
	/// checks.
	/// </summary>
	public IEnumerator waits(){
		r = Instantiate (rinoAction);
		yield return new WaitForSeconds (2.0f);
		Debug.Log ("AAAA");
		anim.SetBool ("action", false);
		yield return new WaitForSeconds (1.0f);
		Instantiate (carne);
		yield return new WaitForSeconds (1f);
		Destroy (r);
		carneCaiu = true;
		Debug.Log("");
	}
	void OnTriggerEnter2D(Collider2D c){
		if (c.gameObject.tag == "Player" && player.GetComponent<Player> ().id == 2 && contador == 0) {
				opt.SetActive (true);
		}
	}
	
	void OnTriggerExit2D(Collider2D c){
		if (c.gameObject.tag == "Player") {
			Debug.Log ("SAI DA GELADEIRA");
			opt.SetActive (false);
		}
	}

}
