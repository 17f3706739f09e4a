/*
 * Stops the player and ends the game if they pass x -10 before the meat has fallen, which is read
 * from the static geladeiraScript.carneCaiu. The time of that loss is stored, blood and a scream
 * follow delay seconds later, and go is shown delayDo seconds after it.
 */
using UnityEngine;

public class dogEvent : MonoBehaviour {
	public GameObject blood;
	private Animator anim;
	private GameObject player;
	private Transform playerTransform;
	private Player p;
	public float delay;
	public float tempo;
	private bool perdeu;
	public GameObject go;
	public float delayGo;
	private bool tocando;

	public bool isRestarting;

	void Start(){
	
		// These assignments override any values set on the public fields in the Inspector.
		delay = 2f;
		delayGo = 3f;
		player = GameObject.Find ("Player");
		anim = GetComponent<Animator> ();
		p = player.GetComponent<Player>();
		tempo = 0f;
	}

	void Update(){

		playerTransform = player.transform;


		if (playerTransform.position.x > -10f && !perdeu && !geladeiraScript.carneCaiu) {
			anim.SetBool ("showed", false); 
			p.walking = false;
			// tempo marks the loss, so a loss at 10s shows blood at 12s and go at 13s.
			tempo = Time.time;
			perdeu = true;
			p.gameOver = true;
		}

		if (Time.time >= tempo + delay && perdeu) {
			blood.SetActive (true);
			Debug.Log ("Tocando Audio");
			// The blood check stays true every frame, so tocando makes the scream start only once.
			if (!tocando) {
				playScream ();
			}
		} 
		// With no loss, tempo stays 0, so this runs once Time.time reaches delay.
		if (Time.time >= tempo + delay && !perdeu && geladeiraScript.carneCaiu) {
			anim.SetBool ("carninha", false);
		}
		if (Time.time >= tempo + delayGo && perdeu) {
			blood.SetActive (false);
			go.SetActive (true);
			go.SetActive (true);
			isRestarting = true;
		}


	}
		
	public void playScream(){
		tocando = true;
		audio.Play ();
	}
}
