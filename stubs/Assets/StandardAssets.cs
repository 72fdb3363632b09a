// Stand-ins of Unity's Standard Assets: SmoothFollow (the camera's target and offsets, without moving
// the camera), the Vignetting image effect and MirrorReflection's render texture. Nothing is drawn.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target1;
	public float distance;
	public float height;
}

public class Vignetting : MonoBehaviour { }

public class MirrorReflection : MonoBehaviour
{
	public static RenderTexture m_ReflectionTexture = new RenderTexture();
}
