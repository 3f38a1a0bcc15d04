/*
 * Ball physics for a strike. Strike applies an instant velocity change along the strike direction
 * and upward, then announces the strike. After that, each physics step adds a spin force until the
 * ball next collides with anything. At each round start the ball returns to its initial local
 * position, at rest.
 */
using UnityEngine;

[RequireComponent (typeof(Rigidbody))]
public class Ball : MonoBehaviour 
{
	private Rigidbody rb;
	private bool isStriked;
	private Vector3 spinDirection;
	private float spinForce;

	private Vector3 startLocalPos;
	private Quaternion spinForceAngle;

	private void Start ()
	{
		startLocalPos = transform.localPosition;
		rb = GetComponent<Rigidbody>();
		GameManager.startRound.AddListener(Reset);
	}

	private void FixedUpdate()
	{
		if (isStriked)
		{
			Vector3 spin = rb.velocity;
			spin.y = 0;
			spin.Normalize();
			spin *= spinForce;
			// The spin force has fixed magnitude spinForce along the horizontal direction of
			// travel, rotated by spinForceAngle; a rotation about the up axis makes the ball curve
			// sideways.
			spin = spinForceAngle * spin;
			rb.AddForce(spin);
		}
	}

	private void OnCollisionEnter (Collision coll)
	{
		isStriked = false;
	}

	public void Strike(Vector3 strikeDirection, Vector3 strikeForce, float spinForce, Quaternion spinForceAngle)
	{
		strikeDirection.Normalize();

		// strikeForce.x is the speed gained along the normalized strike direction, and
		// strikeForce.y the upward speed gained.
		rb.AddForce(strikeDirection * strikeForce.x, ForceMode.VelocityChange);
		rb.AddForce(Vector3.up * strikeForce.y, ForceMode.VelocityChange);

		this.spinForce = spinForce;
		this.spinForceAngle = spinForceAngle;
		isStriked = true;
		GameManager.beginStrike.Invoke();
	}

	public void Reset()
	{
		transform.localPosition = startLocalPos;

		rb.velocity = Vector3.zero;
		rb.angularVelocity = Vector3.zero;
	}

	public void SetScale (float s)
	{
		transform.localScale = new Vector3(s, s, s);
	}
}
