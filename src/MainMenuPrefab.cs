/*
 * Holds only the static mainmenufirst flag, which outlives scene loads.
 */
using UnityEngine;

public class MainMenuPrefab : MonoBehaviour
{
    public static bool mainmenufirst;
}
