// Plays Unity's scene and the player: one frame per input line, then the state.
using System;
using System.Linq;
using UnityEngine;

public static class Level
{
	public static void Main()
	{
		var ball = new GameObject("Sphere");
		ball.transform.position = new Vector3(0, 0.5f, 0);
		var body = ball.AddComponent<Rigidbody>();
		ball.AddComponent<SphereCollider>();
		var groundCheck = ball.AddComponent<grounding>();
		var control = ball.AddComponent<controlman>();
		var camera = new GameObject("Camera");
		camera.AddComponent<campos>().ball = ball;
		camera.AddComponent<CamRotation>();
		control.cam = camera;
		// Pickups sit ahead of the ball on the z axis at 3 and 6, each with a collider that the
		// stub's overlap test can find.
		foreach (float z in new[] { 3f, 6f })
		{
			var pickup = new GameObject("Pickup");
			pickup.transform.position = new Vector3(0, 0.5f, z);
			pickup.AddComponent<SphereCollider>();
			pickup.AddComponent<collect>().RotateAmount = new Vector3(0, 90, 0);
		}
		// Run sends Start once, then runs one frame per input line, and the lambda prints after
		// each one; pickups are picked out by name, so destroyed ones leave the list.
		Scene.Run(() => Console.WriteLine($"ball {ball.transform.position} speed {body.velocity} grounded {groundCheck.IsGrounded} jumps {control.jumpsRemaining} camera {camera.transform.position} {camera.transform.eulerAngles} pickups {string.Join(" ", Scene.Objects.Where(o => o.name == "Pickup").Select(o => o.transform.eulerAngles))}"));
	}
}
