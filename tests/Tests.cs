/*
 * The tests drive the scripts through the stub frame loop. One captures console output over five
 * frames at 4 frames per second and checks the label texts. The others run one frame with a fixed
 * acceleration and compare angleX or angleZ within 0.01.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Tests
{
	[Fact]
	public void ShowFPSCountsTheFramesOfEachSecond()
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Time.frameCount = 0;
		var fps = new ShowFPS();
		for (int i = 0; i < 5; i++)
			MonoBehaviour.Frame(4, fps);
		// Each stub label line reads "label at (x, y): text", so the part after ": " is the label
		// text.
		var labels = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(line => line.Split(": ")[1].Trim());
		Assert.Equal("1 1 1 1 4", string.Join(" ", labels));
	}

	static MobileAcceleration Tilt(float x, float y, float z)
	{
		var tilt = new MobileAcceleration();
		Input.acceleration = new Vector3(x, y, z);
		MonoBehaviour.Frame(30, tilt);
		return tilt;
	}

	[Theory]
	[InlineData(-0.7071f, 0, -0.7071f, 45)]
	[InlineData(-0.7071f, 0, 0.7071f, 135)]
	[InlineData(0.7071f, 0, 0.7071f, -135)]
	[InlineData(0.7071f, 0, -0.7071f, -45)]
	[InlineData(-2, 0, 0, 90)]
	public void AngleXFollowsTheTiltInEachQuadrant(float x, float y, float z, float angleX) => Assert.Equal(angleX, Tilt(x, y, z).angleX, 0.01f);

	[Theory]
	[InlineData(0.5f, -30)]
	[InlineData(2, -90)]
	public void AngleZFollowsTheForwardTilt(float y, float angleZ) => Assert.Equal(angleZ, Tilt(0, y, -1).angleZ, 0.01f);
}
