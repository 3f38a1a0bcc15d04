// Stand-in for Unity's Rigidbody: keeps the velocity that forces give it (mass 1).
namespace UnityEngine;

public enum ForceMode { Force, VelocityChange }

public class Rigidbody : Component
{
	public Vector3 velocity, angularVelocity;

	public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
		velocity += mode == ForceMode.VelocityChange ? force : force * Time.fixedDeltaTime;
}
