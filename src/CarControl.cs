/*
 * Holds the player's shield object; the scene assigns it the inactive "Sheild" object.
 */
using UnityEngine;

public class CarControl : MonoBehaviour
{
    public GameObject _sheild;
}
