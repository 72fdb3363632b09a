/*
 * Shows a waypoint marker only while its target is off screen. Depending on WaypointSystem's
 * style, the marker sits on a compass ring around the screen centre or is clamped to the screen
 * edge. Update refreshes the base widget every fifth frame but repositions every frame. Enable
 * also toggles the optional arrow.
 */
using UnityEngine;

public class OffScreenWidget : WaypointWidget
{
	
	[SerializeField] private RotatableGUITexture m_Arrow;
	
	protected override void Update()
	{
		if (Time.frameCount % 5 == 0)
		{
			base.Update();
		}
		var screenPos = GetScreenPos();
		Position(screenPos);
		
		// Positioning runs even without a waypoint; in that case visibility is left unchanged.
		if (m_Waypoint == null) return;
		Enable(!OnScreen(screenPos));
	}
	
	protected override void Position(Vector3 screenPos)
	{
		if (m_Waypoint == null || WaypointSystem.Instance.Camera == null)
		{
			transform.localPosition = screenPos;
			return;
		}
		
		WaypointSystem.OffscreenStyle style = WaypointSystem.Instance.Style;
		switch(style)
		{
		case WaypointSystem.OffscreenStyle.Compass:
			// offscreen waypoints follow the edge of the screen like a compass.
			var worldPos 	 = m_Waypoint.transform.position - WaypointSystem.Instance.Camera.transform.position;
			var camSpacePos  = WaypointSystem.Instance.Camera.transform.InverseTransformDirection(worldPos);
			camSpacePos.z = 0;	// project onto camera plane
			// Halving the unit direction puts the marker on a ring of radius CompassSize/2 around
			// (0.5, 0.5). x is divided by the aspect ratio, so a target straight right with
			// CompassSize 1 and aspect 2 gives x = 0.75.
			camSpacePos = camSpacePos.normalized / 2f;
			screenPos.x = 0.5f + camSpacePos.x * WaypointSystem.Instance.CompassSize / WaypointSystem.Instance.Camera.aspect;
			screenPos.y = 0.5f + camSpacePos.y * WaypointSystem.Instance.CompassSize;
			m_CachedTransform.localPosition = screenPos;
			break;
		case WaypointSystem.OffscreenStyle.Clamp:
			// offscreen waypoints appear mapped to the edge of the screen
			float safeMargin = WaypointSystem.Instance.SafeMargin;
			// Screen coordinates run from 0 to 1, clamped to stay SafeMargin inside each edge.
			screenPos.x = Mathf.Clamp(screenPos.x, safeMargin, 1 - safeMargin);
			screenPos.y = Mathf.Clamp(screenPos.y, safeMargin, 1 - safeMargin);
			// The flag is true when the target is level with or ahead of the camera. Otherwise the
			// clamped point is mirrored about the centre, so 0.1 becomes 0.9.
			bool behindCamera = Vector3.Dot(WaypointSystem.Instance.Camera.transform.forward, WaypointSystem.Instance.Camera.transform.position - m_Waypoint.transform.position) <= 0;
			screenPos.x = behindCamera ? screenPos.x : 1 - screenPos.x;
			screenPos.y = behindCamera ? screenPos.y : 1 - screenPos.y;
			m_CachedTransform.localPosition = screenPos;
			break;
		default:
			// Any other style value throws here on every frame.
			throw new UnityException("WaypointSystem.OffscreenStyle enumeration element not implemented in OffScreenWidget::Widget");
		}
	}
	
	protected override void Enable(bool enable)
	{
		base.Enable(enable);
		if (m_Arrow != null) m_Arrow.gameObject.SetActive(enable);
	}
}
