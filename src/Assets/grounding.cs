using UnityEngine;

public class grounding : MonoBehaviour
{
	public bool IsGrounded { get; private set; }
	private Rigidbody m_Rigidbody;
	private SphereCollider col;

	void Start()
	{
		m_Rigidbody = GetComponent<Rigidbody>();
		col = GetComponent<SphereCollider>();
	}

	/// <summary>
	/// The radius uses only the y scale, so radius 0.5 at y scale 2 gives 1. Casting with 95% of
	/// that over 0.2 units reaches about 0.25 units past the surface.
	/// </summary>
	void FixedUpdate()
	{
		// Get sphere radius (handles scale)
		float radius = col.radius * transform.localScale.y;

		// Check slightly below the sphere
		float checkDistance = 0.2f;

		// Sphere cast straight down
		bool down = Physics.SphereCast(
			transform.position,
			radius * 0.95f,
			Vector3.down,
			out RaycastHit hitdown,
			checkDistance
		);
		bool left = Physics.SphereCast(
			transform.position,
			radius * 0.95f,
			Vector3.left,
			out RaycastHit hitleft,
			checkDistance
		);
		bool right = Physics.SphereCast(
			transform.position,
			radius * 0.95f,
			Vector3.right,
			out RaycastHit hitright,
			checkDistance
		);
		bool forward = Physics.SphereCast(
			transform.position,
			radius * 0.95f,
			Vector3.forward,
			out RaycastHit hitforward,
			checkDistance
		);
		bool backward = Physics.SphereCast(
			transform.position,
			radius * 0.95f,
			Vector3.back,
			out RaycastHit hitbackward,
			checkDistance
		);
		// Any of the five casts counts, so a wall to the side or front makes the ball grounded
		// just like a floor does.
		IsGrounded = down || left || right || forward || backward;
	}
}
