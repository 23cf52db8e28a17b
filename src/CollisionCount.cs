/*
 * Counts this object's collisions, shows the tally against a limit of three per dynamic car in the
 * "CollisionText" UI object, and deactivates Player-tagged objects once the limit is reached.
 * Start registers the instance, resets the count and, one second later, writes the initial text.
 * Each counted hit starts a half-second lockout held in CanCollid.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CollisionCount : MonoBehaviour
{
    public static CollisionCount CollisionCountInstance;

    public bool CanCollid;
    /// <summary>
    /// Because it is static, all instances share the count; Start sets it back to 0 for each level.
    /// </summary>
    public static int CollisionCountNumber=0;
    string collsionString;
    string TextString;
    // Start is called before the first frame update
    void Start()
    {
        TextString = "No. of Collisions  ";
        CollisionCountInstance = this;
        CollisionCountNumber = 0;
        StartCoroutine(StringCollision());
    }
    IEnumerator StringCollision()
    {
        // The car list count is read only after this one-second delay.
        yield return new WaitForSeconds(1.0f);

        collsionString = TextString + 0f +  " / " + 3 * CarManager.CarManagerInstance.DynamicCarsList.Count;

        GameObject.Find("CollisionText").GetComponent<Text>().text = collsionString;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnCollisionEnter(Collision col)
    {
        print("CanCollid   " + col.gameObject.name);
        // While CanCollid is true, further contacts are ignored; contacts with an object named
        // "Plane" never count.
        if ((CanCollid == false) && (col.gameObject.name != "Plane")&& (isActiveAndEnabled))
        {
            print("collision detrected");
            CollisionCountNumber++;
            CanCollid = true;
            StartCoroutine(CanCollids());
            collsionString = TextString + CollisionCountNumber + " / " + 3 * CarManager.CarManagerInstance.DynamicCarsList.Count;
            GameObject.Find("CollisionText").GetComponent<Text>().text = collsionString;
            GameObject.Find("CollisionText").GetComponent<AudioSource>().Play();
            // With 2 dynamic cars the limit is 6, so the sixth counted hit deactivates every
            // Player-tagged transform under the player car's parent, inactive ones included.
            if (CollisionCountNumber >= (3 * CarManager.CarManagerInstance.DynamicCarsList.Count))
            {
                Transform[] AllChildrens;
                AllChildrens = CarManager.CarManagerInstance.playerCar.transform.parent.gameObject.GetComponentsInChildren<Transform>(true);
                foreach (Transform item in AllChildrens)
                {
                    if (item.gameObject.tag == "Player")
                        item.gameObject.SetActive(false);
                }
            }

        }
    }
    /// <summary>
    /// Clears the lockout 0.5 seconds after a counted hit.
    /// </summary>
    IEnumerator CanCollids()
    {
        yield return new WaitForSeconds(0.5f);

        CanCollid = false;
    }
}
