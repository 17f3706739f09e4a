/*
 * Moves the player toward the mouse. While Fire1 is held and the escada component's tadentro flag
 * is false, each physics step aims at the cursor's world point with y fixed at 1.5 and z at 0. The
 * player then lerps at constant speed from where the aim was last set until it arrives.
 */
using UnityEngine;

public class Player : MonoBehaviour {

    private Vector3 wantedPos;
    private Vector3 mousePos;

    private float startTime;
    public float speed;
    public float duration = 1.0F;
    public int id;
    public bool gameOver;
    public bool isAnimation;
    public static bool action;

    public Vector3 startPoint;

    private float distCovered;

    private GameObject esc;
    private GameObject[] xablau;
    private escada comp;
    

    // Use this for initialization
    void Start () {
        startPoint = transform.position;
        startTime = Time.time;

        esc = GameObject.Find("escada_01");
        // FixedUpdate reads comp every step, so an escada_01 object with an escada component must
        // exist when Start runs.
        comp = esc.GetComponent<escada>();

    }

    private float journeyLength;

    private Vector3 destPoint;
    private float fracJourney;

    public bool walking;

    void FixedUpdate ()
    {

        if (Input.GetButton("Fire1") && comp.tadentro == false)
        {
            walking = true;
            // Holding the button resets the start point and time each step, so the lerp restarts
            // from the current position.
            startPoint = transform.position;
            startTime = Time.time;

            mousePos = Input.mousePosition;
            wantedPos = Camera.main.ScreenToWorldPoint(new Vector3(mousePos.x, mousePos.y, 0));
            wantedPos.y = 1.5f;
            wantedPos.z = 0;

            destPoint = wantedPos;
            journeyLength = Vector3.Distance(startPoint, destPoint);
        }

        if (walking)
        {
            // Distance moved = time * speed.
            distCovered = (Time.time - startTime) * speed;

            // Fraction of journey completed = current distance divided by total distance.
            fracJourney = journeyLength > 0 ? distCovered / journeyLength : 1;

            // Set our position as a fraction of the distance between the markers.
            transform.position = Vector3.Lerp(startPoint, destPoint, fracJourney);

            // With speed 2 and journeyLength 4, fracJourney reaches 1 after 2 seconds and walking
            // stops.
            if (fracJourney >= 1)
            {
                walking = false;
            }
        }
    }


}
