// Stand-in of the Unity engine: cameras (perspective projection only), renderers, text, particles,
// GL, GUI and Screen, keeping the state the scripts set. Nothing is drawn.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public RenderTexture targetTexture;

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			get
			{
				foreach (GameObject o in Engine.Active())
					if (o.tag == "MainCamera" && o.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			float x = (2 * position.x / Screen.width - 1) * TanHalf * aspect;
			float y = (2 * position.y / Screen.height - 1) * TanHalf;
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
		}

		// x and y from 0 to 1 across the view, z the distance in front of the camera.
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = transform.InverseTransformPoint(position);
			return new Vector3((p.x / (p.z * TanHalf * aspect) + 1) / 2, (p.y / (p.z * TanHalf) + 1) / 2, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = WorldToViewportPoint(position);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
		public float minEmission, maxEmission;
	}

	public class RenderTexture : Object { }

	public static class GL
	{
		public static bool invertCulling;
		public static void SetRevertBackfacing(bool revertBackFaces) { invertCulling = revertBackFaces; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 and open to any code in this stub, unlike Unity, where Screen.width
		/// and height report the real window size; every projection here scales by them.
		/// </summary>
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
	}

	public class GUISkin : Object { }

	public static class GUI
	{
		public static GUISkin skin;
		public static void Box(Rect position, string text, string style) { }
	}
}
