/*
 * Checks the scene's followers and cameras, the exhaust flicker, the radar blink and the credits
 * scrollbar. Each test moves an object or sets a value, runs frames, and reads the resulting
 * transforms or shown state.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The cameras and followers, the exhaust flicker, the radar blink and the credits.</summary>
public class SceneryTests
{
	[Fact]
	public void FollowersMoveAndTurnTowardTheirTarget()
	{
		New();
		Transform player = Scene.Find("Player").transform;
		player.position = new Vector3(100, 50, 200);
		player.rotation = Quaternion.Euler(0, 90, 0);
		Get<limitante>("Limitante").delay = 2;
		Do("run 0.02");
		Assert.Equal(player.position, Scene.Find("Follow").transform.position);
		// The expected y of 52 is the player's 50 plus the delay of 2 set above.
		Assert.Equal(new Vector3(100, 52, 200), Scene.Find("Limitante").transform.position);
		Assert.Equal(player.rotation, Scene.Find("Limitante").transform.rotation);
		Assert.Equal(player.position, Scene.Find("FollowRot").transform.position);
		float slow = Scene.Find("FollowRot").transform.rotation.y, fast = Scene.Find("FollowRotP").transform.rotation.y;
		// After one frame, both rotation followers must have turned only part of the way, and
		// FollowRot by less than FollowRotP.
		Assert.True(0 < slow && slow < fast && fast < player.rotation.y);
		Vector3 toPlayer = player.position - Scene.Find("LookCam").transform.position;
		Do("run 3");
		Vector3 facing = Scene.Find("LookCam").transform.TransformDirection(Vector3.forward);
		Assert.True((facing - toPlayer.normalized).magnitude < 0.01f);
		Transform cam = Scene.Find("FollowCam").transform;
		Assert.Equal(10f, new Vector3(player.position.x - cam.position.x, 0, player.position.z - cam.position.z).magnitude, 2);
		// 10 units from the player on the ground plane and 5 above its height of 50, after three
		// seconds.
		Assert.Equal(55f, cam.position.y, 0);
	}

	[Fact]
	public void ExhaustFlickersAtRandomIntervals()
	{
		New();
		HashSet<bool> seen = new HashSet<bool>();
		for (int i = 0; i < 300; i++)
		{
			Do("run 0.02");
			seen.Add(Get<ParticleSystem>("propulsorAnim.part1").enableEmission);
		}
		// Across 300 frames, emission must be seen both on and off.
		Assert.Equal(2, seen.Count);
	}

	[Fact]
	public void RadarShowsItsPartnerAndHidesItself()
	{
		New();
		// New already ran 0.02, so the radar is still shown 0.2 seconds in, and must have handed
		// over to Radar2 by 0.24.
		Do("run 0.18");
		Assert.True(Shown("Radar"));
		Do("run 0.04");
		Assert.False(Shown("Radar"));
		Assert.True(Shown("Radar2"));
	}

	[Fact]
	public void ScrollbarMovesTheCreditsBetweenTwoHeights()
	{
		New();
		Do("set slider.sli 0.75", "run 0.02");
		Assert.Equal(200f, Scene.Find("slider.cre").transform.localPosition.y);
	}
}
