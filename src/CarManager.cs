/*
 * Registers itself as the static CarManagerInstance on Awake and holds the player car and the
 * other cars.
 */
using System.Collections.Generic;
using UnityEngine;

public class CarManager : MonoBehaviour
{
    public static CarManager CarManagerInstance;
    public List<GameObject> DynamicCarsList = new List<GameObject>();
    public GameObject playerCar;

    void Awake()
    {
        CarManagerInstance = this;
    }
}
