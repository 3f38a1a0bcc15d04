/*
 * Component whose Start and StartReplay methods have empty bodies.
 */
using UnityEngine;

public class Replay : MonoBehaviour
{
    void Start ()
    {
	}

    void StartReplay()
    {
    }
}
