/*
 * Handles the elevator going down. When the object tagged Player enters the trigger, it shows the
 * seta2 arrow and opens elevetor2. Leaving the trigger undoes both and clears the static
 * Player.action. descerElevador moves the player to the lower floor and resets the same state.
 */
using UnityEngine;

public class elevadorScript : MonoBehaviour {
	public GameObject seta2;
	public Sprite elevadorSpriteFechado;
	public Sprite elevadorSpriteAberto;
	private SpriteRenderer sp;
	public GameObject elev;
	public GameObject p;
		
	// Use this for initialization
	void Start () {
		// Both lookups are by name, so the scene needs objects named exactly elevetor2 and Player
		// before any trigger or descerElevador call.
		elev = GameObject.Find ("elevetor2");
		p = GameObject.Find ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void descerElevador(){
		p.SetActive (false);
		elev.GetComponent<SpriteRenderer> ().sprite = elevadorSpriteFechado;
		// Vector3 is a struct, so the changed copy has to be written back to transform.position.
		Vector3 playerPosition = p.transform.position;
		// Only y is replaced, so the player keeps the same x and z on arrival.
		playerPosition.y = 0.9f; 
		p.transform.position = playerPosition;
		p.SetActive (true);
		seta2.SetActive (false);
		Player.action = false;
	}
	//Adiciona a seta
	void OnTriggerEnter2D(Collider2D c){
		Debug.Log ("escada");
		if (c.gameObject.tag == "Player") {
			seta2.SetActive (true);
			elev.GetComponent<SpriteRenderer> ().sprite = elevadorSpriteAberto;
		}

	}
	//Retira a seta e fecha o elevador
	void OnTriggerExit2D(Collider2D c){
		Debug.Log ("escada");
		if (c.gameObject.tag == "Player") {
			seta2.SetActive (false);
			Player.action = false;
			elev.GetComponent<SpriteRenderer> ().sprite = elevadorSpriteFechado;
		}
	}

}
