/*
 * Runs Level.Main with redirected console streams: each test feeds lines of mouse X, mouse Y and
 * optional key words, then checks the state line printed after a chosen frame. Play splits the
 * output at newlines, so index i holds the state after frame i+1.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	static string[] Play(string frames)
	{
		Console.SetIn(new StringReader(frames));
		var output = new StringWriter();
		Console.SetOut(output);
		Level.Main();
		return output.ToString().Split('\n');
	}

	/// <summary>
	/// Each idle frame has zero on both axes and no key or click.
	/// </summary>
	static string Idle(int frames) => string.Concat(Enumerable.Repeat("0 0\n", frames));

	[Fact]
	public void MouseLook()
	{
		Assert.Contains("(-2.00, 4.00, 0.00) pickups", Play("2 1")[0]);
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
	}

	[Fact]
	public void CameraFollowsBall() => Assert.Contains("camera (0.00, 0.50, 0.40)", Play("0 0 click\n0 0")[1]);

	[Fact]
	public void Jump() => Assert.Contains("speed (0.00, 9.80, 17.32)", Play("0 15 click\n0 0")[1]);

	[Fact]
	public void AirJump()
	{
		var lines = Play("0 15 click\n0 0 click\n0 0 click\n" + Idle(210));
		Assert.Contains("(0.00, 19.41, 34.64) grounded False jumps 0", lines[3]);
		Assert.Contains("jumps 1", lines[212]);
	}

	[Fact]
	public void Smash() => Assert.Contains("speed (0.00, 2.45, 17.32)", Play("0 15 click\n0 0 LeftControl\n0 0 LeftControl\n0 0")[3]);

	[Fact]
	public void Brake()
	{
		var lines = Play("0 0 click\n0 0 W\n0 15 click\n0 0 W\n0 0");
		Assert.Contains("(0.00, 0.00, 20.00)", lines[2]);
		Assert.Contains("(0.00, 9.02, 35.08)", lines[4]);
	}

	[Fact]
	public void Pickups()
	{
		var lines = Play("0 0 click\n" + Idle(13));
		// A yaw of 1.80 after the first frame is the set 90 times the stub's 0.02 s time step.
		Assert.EndsWith("pickups (0.00, 1.80, 0.00) (0.00, 1.80, 0.00)", lines[0]);
		Assert.Matches("jumps 3 .* pickups $", lines[13]);
	}
}
