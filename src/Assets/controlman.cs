/*
 * Drives the ball. Update latches mouse, Left Control and W input into flags, and FixedUpdate
 * turns them into forces: an impulse along the camera's forward, a downward smash and air braking.
 * Ground contact comes from the grounding component. While the ball is grounded, the smash rearms
 * on landing and a spent air jump is refunded.
 */
using UnityEngine;

public class controlman : MonoBehaviour
{
	bool wasGrounded = false;
	private Rigidbody m_Rigidbody;

	public float thrust = 20f;
	public int jumpsRemaining = 1;
	private bool jumpPressed = false;
	private bool smashPressed = false;
	private bool brakeHeld = false;
	private grounding groundCheck;
	public GameObject cam; 
	private int airJumpUsed = 0;
	private int smash = 0; 
	// Start is called before the first frame update
	void Start()
	{
		m_Rigidbody = GetComponent<Rigidbody>();
		groundCheck = GetComponent<grounding>();
	}
	private float groundDistance () {
		RaycastHit hit;
		if (Physics.Raycast(transform.position, Vector3.down, out hit, 100f)) {
			return hit.distance;
		}
		return 0f;
	}
	// Update is called once per frame
	void Update()
	{
		
		if (Input.GetMouseButtonDown(0)) jumpPressed = true; 
		if (Input.GetKeyDown(KeyCode.LeftControl)) smashPressed = true; 
		brakeHeld = Input.GetKey(KeyCode.W); 
	}
	void FixedUpdate()
	{
		// Smash force grows with height: 3 units above ground gives 30. With nothing below within
		// 100 units, the distance is 0, so the force is zero.
		float smashForce = Mathf.Clamp(groundDistance () * 10, 0f, 1200000f);
		if (jumpPressed) {
		// Ground jump
			if (groundCheck.IsGrounded) {
				m_Rigidbody.AddForce(cam.transform.forward * thrust, ForceMode.Impulse);
			}
		// Air jump
			else if (jumpsRemaining > 0) {
				m_Rigidbody.AddForce(cam.transform.forward * thrust, ForceMode.Impulse);
				jumpsRemaining--;
							airJumpUsed= 1;

			}
		
			// The flag is cleared even when no jump fired, so a press with no jumps left is
			// dropped.
			jumpPressed = false;
		}
		if (smashPressed && !groundCheck.IsGrounded && smash == 0 ) {
			m_Rigidbody.AddForce(Vector3.down * (smashForce), ForceMode.Impulse);
			smash= 1;
			// The flag is only cleared when the smash fires, so a press made on the ground stays
			// pending until the ball is airborne.
			smashPressed = false;
		}
		if (brakeHeld && !groundCheck.IsGrounded) {
				m_Rigidbody.AddForce(-m_Rigidbody.velocity*3, ForceMode.Acceleration);}
		if (groundCheck.IsGrounded) {


		}
		if (!wasGrounded && groundCheck.IsGrounded && smash == 1) {
			smash = 0;


		}
		if (groundCheck.IsGrounded && airJumpUsed == 1) {
							jumpsRemaining++;
							airJumpUsed = 0;
		}
		wasGrounded = groundCheck.IsGrounded;
	}



}
