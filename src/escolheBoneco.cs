using UnityEngine;

/// <summary>
/// Holds only the three character sprites as public fields.
/// </summary>
public class escolheBoneco : MonoBehaviour {

	public Sprite macaco;
	public Sprite camaleao;
	public Sprite rinoceronte;

	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {
	   
	}
}
