/*
 * Holds the race's speed and acceleration factor as public fields; it has no logic.
 */
using UnityEngine;

public class InfRacer_GameManager : MonoBehaviour {
	public float speed;
	public float accelFactor = 1.0f;
}
