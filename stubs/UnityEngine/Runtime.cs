// Stand-in of the Unity engine: time, input, application, saved preferences, sound, asset bundles and
// the log. Engine.cs sets what the host drives (frames, mouse, pedal, level).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static int frameCount;
		// 50 frames a second.
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Input
	{
		internal static bool mouseUp;
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;

		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }
	}

	public static class Application
	{
		public static int loadedLevel = 1;
		public static int targetFrameRate;
		// The data folder, with no separator at its end, as in Unity.
		public static string dataPath { get { return Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory); } }

		// The stand-in has no other scene: loading one, or quitting, ends the run.
		public static void LoadLevel(string name) { Engine.End("loaded level " + name); }
		public static void Quit() { Engine.End("quit"); }
	}

	// Kept in a plain text file beside the program, one "key value" line each, so a saved game
	// survives to the next run.
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(Application.dataPath, "PlayerPrefs.txt");
		static readonly Dictionary<string, float> values = new Dictionary<string, float>();

		internal static void Load()
		{
			values.Clear();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					string[] part = line.Split(' ');
					values[part[0]] = float.Parse(part[1], CultureInfo.InvariantCulture);
				}
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, float> v in values) lines.Add(v.Key + " " + v.Value.ToString("R", CultureInfo.InvariantCulture));
			File.WriteAllLines(file, lines);
		}

		public static int GetInt(string key) { return (int)GetFloat(key); }
		public static float GetFloat(string key) { return values.TryGetValue(key, out float value) ? value : 0; }
		public static void SetInt(string key, int value) { SetFloat(key, value); }
		public static void SetFloat(string key, float value) { values[key] = value; Save(); }
		public static void DeleteAll() { values.Clear(); Save(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Say("log " + message); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public bool mute;

		// No audio device: the clip played is reported to the host.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Engine.Say("sound " + (clip == null ? "none" : clip.name)); }
	}

	public class AssetBundleRequest
	{
		public Object asset;
	}

	// A bundle file of the stand-in is a plain list of the names of the assets it holds, one a line; each
	// asset loaded from it is a blank object of its name, and a name it doesn't hold loads nothing.
	public class AssetBundle
	{
		readonly string[] names;

		AssetBundle(string[] names) { this.names = names; }

		// Null when there is no such file, as in Unity.
		public static AssetBundle CreateFromFile(string path)
		{
			return File.Exists(path) ? new AssetBundle(File.ReadAllLines(path)) : null;
		}

		public AssetBundleRequest LoadAsync(string name, Type type)
		{
			return new AssetBundleRequest { asset = Array.IndexOf(names, name) < 0 ? null : new GameObject(name, false) };
		}
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
