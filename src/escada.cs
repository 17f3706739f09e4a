/*
 * Mirrors elevadorScript for going up, using elevetor1 and a target height of y 11.07. It finds
 * the player by tag instead of by name. It also records in tadentro whether the player is inside
 * the trigger.
 */
using UnityEngine;

public class escada : MonoBehaviour {

	public bool tadentro;
	public bool tadentro2;
	public GameObject seta;
	public GameObject p;
	public Sprite elevadorSpriteFechado;
	public Sprite elevadorSpriteAberto;
	public bool clicou;
	private SpriteRenderer sp;
	public GameObject elev;

	public void Start(){
		p = GameObject.FindWithTag ("Player");
		elev = GameObject.Find ("elevetor1");
	}

	void Update () {
	}
	public void subindoElevador(){
		p.SetActive (false);
		elev.GetComponent<SpriteRenderer> ().sprite = elevadorSpriteFechado;
		Vector3 playerPosition = p.transform.position;
		// The upper floor height, paired with 0.9 for the way down in elevadorScript.
		playerPosition.y = 11.07f; 
		p.transform.position = playerPosition;
		p.SetActive (true);
		seta.SetActive (false);
		Player.action = false;
	}
	void OnTriggerEnter2D(Collider2D c){
		Debug.Log ("escada");
		if (c.gameObject.tag == "Player") {
			// tadentro is set only here, and both flags are cleared on exit. Nothing in this class
			// ever sets tadentro2 to true.
			tadentro= true;
			seta.SetActive (true);
			elev.GetComponent<SpriteRenderer> ().sprite = elevadorSpriteAberto;
		}
	}
	void OnTriggerExit2D(Collider2D c){
		Debug.Log ("escada");
		if (c.gameObject.tag == "Player") {
			seta.SetActive (false);
			tadentro= false;
			tadentro2 = false;
			// Player.action is static and shared, and elevadorScript clears it in the same way.
			Player.action = false;
			elev.GetComponent<SpriteRenderer> ().sprite = elevadorSpriteFechado;
		}
	}


}
