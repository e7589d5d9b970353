/*
 * Lists the waypoints a Car can move on to from this one.
 */
using UnityEngine;

public class Visinhos : MonoBehaviour
{
    public GameObject[] visinhos;
}
