/*
 * Counterpart widget that shows the marker only while its target is on screen. It places the
 * marker at the projected position every frame and refreshes the base widget every fifth frame.
 */
using UnityEngine;

public class OnScreenWidget : WaypointWidget
{
	protected override void Update()
	{
		if (Time.frameCount % 5 == 0)
		{
			base.Update();
		}
		var screenPos = GetScreenPos();
		Enable(OnScreen(screenPos));
		Position(screenPos);
	}
	
	protected override void Position(Vector3 screenPos)
	{
		if (m_Waypoint == null)
		{
			transform.localPosition = screenPos;
			return;
		}
		
		m_CachedTransform.localPosition = screenPos;
	}
}
