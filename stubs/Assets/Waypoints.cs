// Stand-in of the waypoint marker asset: the system's settings and the base widget that projects its
// waypoint through the system's camera and shows or hides its renderer.
using UnityEngine;

public class WaypointSystem : MonoBehaviour
{
	public enum OffscreenStyle { Compass, Clamp }

	public static WaypointSystem Instance;
	public Camera Camera;
	public OffscreenStyle Style;
	public float CompassSize = 0.8f;
	public float SafeMargin = 0.05f;

	void Awake() { Instance = this; }
}

public class RotatableGUITexture : MonoBehaviour { }

public abstract class WaypointWidget : MonoBehaviour
{
	[SerializeField] protected Transform m_Waypoint;
	protected Transform m_CachedTransform;

	protected virtual void Awake() { m_CachedTransform = transform; }

	// The stand-in keeps no cached state beyond the transform, so there is nothing to refresh.
	protected virtual void Update() { }

	protected abstract void Position(Vector3 screenPos);

	protected virtual void Enable(bool enable) { renderer.enabled = enable; }

	// The waypoint's viewport position: x and y from 0 to 1 across the view, z its depth.
	protected Vector3 GetScreenPos()
	{
		if (m_Waypoint == null || WaypointSystem.Instance.Camera == null) return new Vector3();
		return WaypointSystem.Instance.Camera.WorldToViewportPoint(m_Waypoint.position);
	}

	protected bool OnScreen(Vector3 screenPos)
	{
		return screenPos.z > 0 && screenPos.x >= 0 && screenPos.x <= 1 && screenPos.y >= 0 && screenPos.y <= 1;
	}
}
