/*
 * Checks that the waypoint marker is placed at the target's viewport point while the target is on
 * screen, and that the off-screen widget takes over otherwise, placed by the default style or by
 * the clamp style.
 */
using UnityEngine;
using Xunit;

public class WaypointTests
{
	static bool Visible(string name) { return Game.Find(name).GetComponent<Renderer>().enabled; }
	static Vector3 Marker(string name) { return Game.Find(name).transform.localPosition; }

	[Fact]
	public void MarkerSitsOnTheTargetWhileOnScreenAndOnTheCompassOrEdgeWhileOff()
	{
		Game.New();
		Camera camera = Game.Find("CAMERA").GetComponent<Camera>();
		Transform target = Game.Find("m_Waypoint").transform;
		Assert.True(Visible("OnScreenWidget"));
		Assert.False(Visible("OffScreenWidget"));
		Assert.Equal(camera.WorldToViewportPoint(target.position), Marker("OnScreenWidget"));

		// For a target high above and behind the camera, the default style puts the marker 0.4
		// divided by the aspect ratio right of centre, at mid height.
		target.position = new Vector3(50, 500, -80);
		Game.Run("wait 0.1");
		Assert.False(Visible("OnScreenWidget"));
		Assert.True(Visible("OffScreenWidget"));
		Assert.Equal(0.5f + 0.4f / camera.aspect, Marker("OffScreenWidget").x, 4);
		Assert.Equal(0.5f, Marker("OffScreenWidget").y, 4);

		// Under the clamp style the marker is held at 0.95 across.
		WaypointSystem.Instance.Style = WaypointSystem.OffscreenStyle.Clamp;
		target.position = new Vector3(500, 500, 40);
		Game.Run("wait 0.1");
		Assert.True(Visible("OffScreenWidget"));
		Assert.Equal(0.95f, Marker("OffScreenWidget").x, 4);
		Assert.Equal(0.5f, Marker("OffScreenWidget").y, 4);
	}
}
