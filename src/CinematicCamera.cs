/*
 * Camera that turns smoothly toward a moving target between Begin and End. Begin first points
 * straight at the target, then enables both the camera and this script.
 */
using UnityEngine;

public class CinematicCamera : MonoBehaviour
{
	public Transform target;

	private Transform tran;
	private Camera cam;

	public float rotationSpeed = 0.01f;
    public float fieldOfViewSpeed = 1f;

	private void Start () 
	{
		tran = GetComponent<Transform>();
		cam = GetComponent<Camera>();
	}

	public void Begin()
	{
		tran.LookAt(target);
		this.enabled = true;
		cam.enabled = true;
	}

	public void End()
	{
		this.enabled = false;
		cam.enabled = false;
	}
		
	private void LateUpdate ()
    {
		float distance = Vector3.Distance(tran.position, target.position);
		// Projects the current view direction out to the target's distance, then moves that point
		// part of the way toward the target; rotationSpeed 0.01 closes 1% of the gap each frame.
		Vector3 targetPosition = tran.position + tran.forward * distance;

		targetPosition = Vector3.Lerp(targetPosition, target.position, rotationSpeed);

		tran.LookAt(targetPosition);
	}
}
