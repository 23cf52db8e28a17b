/*
 * Handles a collision by moving the main player to the diving player's spot, hiding the diving
 * object, showing the demo screen and setting gravity. Playon later swaps the demo screen for the
 * main object.
 */
using UnityEngine;

public class activation : MonoBehaviour
{
    public float gravityX;
    public float gravityY;
    public float gravityZ;

    public GameObject main;
    public GameObject mainplayer;
    public GameObject diving;
    public GameObject divingplayer;

    public GameObject demoscreen;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    void OnCollisionEnter(Collision col)
    {
        Debug.Log("Collision object" + col);
        mainplayer.transform.position = divingplayer.transform.position;
        mainplayer.transform.rotation = Quaternion.identity;
        diving.SetActive(false);
        demoscreen.SetActive(true);
        // Physics.gravity is global, so this affects every rigidbody in the scene.
        Physics.gravity = new Vector3(gravityX, gravityY, gravityZ);
    }
    /// <summary>
    /// Leaves the diving object off and the collision gravity in place.
    /// </summary>
    public void Playon()
    {
        demoscreen.SetActive(false);
        main.SetActive(true);
    }
}
