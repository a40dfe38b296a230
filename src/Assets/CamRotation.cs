/*
 * Turns the object with mouse movement each frame, taking pitch from vertical and yaw from
 * horizontal, after locking the cursor at start.
 */
using UnityEngine;

public class CamRotation : MonoBehaviour
{
	private float x;
	private float y;
	public float shakeDuration = 0f;
	public float shakeMagnitude = 0.2f;
	public float sens = 2;

	private Vector3 rotateValue;
	private Vector3 originalPos;
	private void Start() {
		originalPos = transform.localPosition;
		Cursor.lockState = CursorLockMode.Locked;
	}
	private void Update() {
		y = Input.GetAxis ("Mouse X");
		x = Input.GetAxis ("Mouse Y");
		// The clamp limits only this frame's pitch change, not the total angle: Mouse Y of 1 at
		// sens 2 gives 2 degrees.
		rotateValue = new Vector3 (Mathf.Clamp(x*sens, -75.0f, 75.0f), y * -1 * sens, 0);
		transform.eulerAngles = transform.eulerAngles - rotateValue;
	}




}
