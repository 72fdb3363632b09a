// The start: does the host's part. Builds the game scene, then reads commands from standard input, one a
// line, and prints what it did, each sound played and each object created or destroyed:
//   click NAME   release the mouse over that object
//   goto NAME    put the car on that object's place, as driving there would (one frame)
//   gas X        the pedal, from -1 to 1
//   wait SECONDS run the frames of that many seconds
//   show NAME    an object: active or not, its text, colour, sound, particles...; show CLASS.FIELD: a static
// It ends on end of input, or when the game loads another level or quits.
// Options: --level 2 starts the Russian scene.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		int level = args.Length == 2 && args[0] == "--level" ? int.Parse(args[1]) : 1;
		Engine.Said += Console.WriteLine;
		SceneBuilder.Build(level);
		Engine.Frame();
		Console.WriteLine("scene built and started, level " + level);
		string line;
		while (Engine.Ended == null && (line = Console.ReadLine()) != null)
			if (line.Trim().Length > 0 && !line.StartsWith("#")) Console.WriteLine(Execute(line));
	}

	public static string Execute(string line)
	{
		string[] word = line.Trim().Split(' ', 2);
		string arg = word.Length > 1 ? word[1].Trim() : "";
		GameObject o = Engine.Find(arg);
		switch (word[0])
		{
			case "click":
				if (o == null) return "no object " + arg;
				Engine.Click(Camera.main.WorldToScreenPoint(o.transform.position));
				Engine.Frame();
				return "clicked " + o.name + (o.activeSelf ? "" : " (inactive: nothing there to hit)");
			case "goto":
				if (o == null) return "no object " + arg;
				FindCar().transform.position = o.transform.position;
				Engine.Frame();
				return "car at " + o.name;
			case "gas":
				Engine.SetAxis("Vertical", float.Parse(arg, CultureInfo.InvariantCulture));
				return "pedal " + arg;
			case "wait":
				for (int i = (int)Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) * 50); i > 0 && Engine.Ended == null; i--) Engine.Frame();
				return "waited " + arg + " s";
			case "show":
				return arg.Contains(".") ? ShowStatic(arg) : o == null ? "no object " + arg : Show(o);
		}
		return "unknown command: " + line;
	}

	static GameObject FindCar()
	{
		foreach (GameObject o in Engine.Objects) if (o.tag == "Player") return o;
		return null;
	}

	static string Show(GameObject o)
	{
		string text = o.activeSelf ? "active" : "inactive";
		Renderer r = o.GetComponent<Renderer>();
		if (r != null && !r.enabled) text += ", hidden";
		if (o.GetComponent<TextMesh>() is TextMesh t) text += ", text \"" + t.text + "\" " + t.color;
		if (r != null) text += ", colour " + r.material.color;
		if (o.GetComponent<AudioSource>() is AudioSource a && a.mute) text += ", muted";
		if (o.GetComponent<ParticleEmitter>() is ParticleEmitter p && (p.emit || p.maxEmission > 0)) text += (p.emit ? ", emitting" : "") + ", emission " + p.maxEmission;
		if (o.GetComponent<Rigidbody>() is Rigidbody b) text += ", rigidbody of mass " + b.mass + " moving " + b.velocity;
		if (o.GetComponent<TOD_Weather>() is TOD_Weather w) text += ", weather " + w.Weather;
		if (o.GetComponent<SmoothFollow>() is SmoothFollow f) text += ", follows " + f.target1 + " at distance " + f.distance + " height " + f.height;
		return o.name + ": " + text + ", at " + o.transform.position;
	}

	static string ShowStatic(string arg)
	{
		int dot = arg.LastIndexOf('.');
		string name = arg.Substring(0, dot);
		Type type = typeof(TAXI_AI).Assembly.GetType(name) ?? typeof(TOD_Sky).Assembly.GetType(name) ?? typeof(Time).Assembly.GetType("UnityEngine." + name);
		BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		object value = type?.GetField(arg.Substring(dot + 1), flags)?.GetValue(null) ?? type?.GetProperty(arg.Substring(dot + 1), flags)?.GetValue(null);
		return arg + " = " + (value == null ? "(none)" : Convert.ToString(value, CultureInfo.InvariantCulture));
	}
}
