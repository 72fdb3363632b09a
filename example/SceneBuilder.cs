// Builds the game scene from the real scripts, as the Unity scene would: one object per script, the
// camera, the player's car, the sky, the prefabs, and each inspector field wired to the scene's object
// of the field's name, made once as a blank placeholder when the scene has none.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class SceneBuilder
{
	// The windows and pop-ups that the scene keeps hidden until a script shows them.
	static readonly string[] Hidden = ("FIRTS GAME_WIN_WIN THIEF_WINDOW THIEF_DONE_WIN THIEF_WIN THIEF CLOCK2 TAXI_COMPLETE "
		+ "ROAD_TYPE_1 ROAD_TYPE_2 ROAD_TYPE_3 ROAD_TYPE_4 ROAD_TYPE_5 CLIENT_STATUS_OBJ TIME_OBJ XP_OBJ TOTAL_OBJ TOTAL_COST "
		+ "ROAD_COST CLIENT_STATUS_COST XP_COST CLIENT_ESCAPE BENZIN_EMPTY NEW_OPLATA NEW_CLIENT_MESSAGE STATUS_CLIENT "
		+ "TIME_BONUS_OBJ ZAPRAVKIA_WIN ZAPRAVKA_WIN_CLOSED CARSHOP_WIN CARSHOP_WIN_CLOSED NEED_LEVEL CURRENT_CAR TAXI_WIN "
		+ "TAXI_WIN_CLOSED TAXI_WIN_CLOSED_NEED TAXI_STAT_WIN TAXI_WIN_FIND TAXI_WIN_FIND_CLOSED BUYED_ICON STAT_WIN HOME_WIN "
		+ "GAME_SAVED_WIN PAUSE_WINDOW SURE_WIN WATER RAIN_MESH SNOW_MESH taxi_mode1 taxi_mode2 taxi_mode3 taxi_mode4 "
		+ "taxi_mode5 taxi_mode6 taxi_mode7 taxi_mode8 taxi_mode9").Split(' ');

	static readonly Assembly Game = typeof(TAXI_AI).Assembly;
	static Dictionary<string, Object> named;
	static int cell;

	// A new run of the scene; level 1 is the English scene, 2 the Russian one. The game's statics start
	// from their defaults, as in a new process.
	public static void Build(int level)
	{
		Engine.Reset(level);
		foreach (Type t in Game.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		named = new Dictionary<string, Object>();
		cell = 0;

		GameObject camera = Make("CAMERA", new Vector3(0, 500, -40), 0, typeof(Camera), typeof(SmoothFollow), typeof(CarChange));
		camera.tag = "MainCamera";
		GameObject car = Make("CAR", new Vector3(), 1.5f, typeof(CarControllerV2), typeof(Rigidbody), typeof(AntiRollBar));
		car.tag = "Player";
		car.GetComponent<AntiRollBar>().WheelL = Make("WheelL", new Vector3(-1, 0.55f, 0), 0, typeof(WheelCollider)).GetComponent<WheelCollider>();
		car.GetComponent<AntiRollBar>().WheelR = Make("WheelR", new Vector3(1, 0.55f, 0), 0, typeof(WheelCollider)).GetComponent<WheelCollider>();
		Make("SKY", new Vector3(), 0, typeof(TOD_Sky), typeof(TOD_Weather));
		Make("REFLECTION_CAMERA", new Vector3(), 0, typeof(Camera), typeof(ReflectionCameraControl));
		Make("WaypointSystem", new Vector3(), 0, typeof(WaypointSystem)).GetComponent<WaypointSystem>().Camera = camera.GetComponent<Camera>();
		foreach (string script in "TAXI_AI RAIN_AI LIGHT_AI streetlight_control SKYDOME GG OnScreenWidget OffScreenWidget".Split(' '))
			Make(script, new Vector3(), 0, Game.GetType(script));
		foreach (string button in "TaxiMode PAUSE RadioButton CameraButton LightButton".Split(' '))
			Make(button, Grid(), 0.5f, Game.GetType(button));
		// Trigger zones, and the two props the car can knock over, well apart from the rest and each other.
		string[] zones = "ZAPRAVKA CARSHOP TAXI_SERVICE STAT_SERVICE HOME DIRTS DIRTS1 DESTROY_1 FOUNTAIN".Split(' ');
		for (int i = 0; i < zones.Length; i++)
			Make(zones[i], new Vector3(200 + 100 * i, 0, -200), 5, Game.GetType(zones[i])).GetComponent<Collider>().isTrigger = i < 7;

		List<GameObject> prefabs = new List<GameObject>();
		for (int i = 1; i <= 10; i++) prefabs.Add(Prefab(i == 1 ? "PASSENEGRS" : "PASSENEGRS" + i, 3, typeof(PASSENGER_AI)));
		prefabs[9].GetComponent<PASSENGER_AI>().THIEF = 1;
		prefabs.Add(Prefab("POLICE_PREFAB", 5, typeof(HHH)));
		prefabs.Add(Prefab("FOUN", 0, typeof(DESTROY_ONTIME)));
		prefabs[11].GetComponent<DESTROY_ONTIME>().TIME = 3;

		TAXI_SERVICE service = Engine.Find("TAXI_SERVICE").GetComponent<TAXI_SERVICE>();
		service.FACE = new GameObject[15];
		for (int i = 0; i < 15; i++)
		{
			service.FACE[i] = Placeholder("FACE" + (i + 1));
			service.FACE[i].SetActive(false);
		}

		prefabs.AddRange(Engine.Objects);
		foreach (GameObject o in prefabs)
			foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour>())
				if (script.GetType().Assembly == Game) Wire(script);
	}

	// Each unassigned field of the inspector (public or [SerializeField]) gets the object of its name.
	static void Wire(MonoBehaviour script)
	{
		for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && f.GetValue(script) == null)
					f.SetValue(script, Field(f.Name, f.FieldType));
	}

	static object Field(string name, Type type)
	{
		if (type == typeof(GameObject)) return Placeholder(name);
		if (typeof(Component).IsAssignableFrom(type))
		{
			GameObject o = Placeholder(name);
			return o.GetComponent(type) ?? o.AddComponent(type);
		}
		if (type != typeof(AudioClip) && type != typeof(GUISkin)) return null;
		if (!named.TryGetValue(name, out Object asset))
		{
			named[name] = asset = (Object)Activator.CreateInstance(type);
			asset.name = name;
		}
		return asset;
	}

	static GameObject Placeholder(string name)
	{
		if (named.TryGetValue(name, out Object o)) return (GameObject)o;
		GameObject made = Make(name, Grid(), 0.5f);
		made.SetActive(Array.IndexOf(Hidden, name) < 0);
		return made;
	}

	// The next place on a grid of 24 columns in front of the camera.
	static Vector3 Grid()
	{
		int i = cell++;
		return new Vector3(-23 + 2 * (i % 24), 514 - 2 * (i / 24), 0);
	}

	// An object with a blank renderer, text, sprite, sound source and particle emitter, a sphere collider
	// when it has a radius, and the given components.
	static GameObject Make(string name, Vector3 position, float radius, params Type[] parts)
	{
		GameObject o = new GameObject(name);
		Kit(o, radius, parts);
		o.transform.position = position;
		return (GameObject)(named[name] = o);
	}

	static GameObject Prefab(string name, float radius, Type script)
	{
		GameObject o = Engine.Prefab(name);
		Kit(o, radius, script);
		if (radius > 0) o.GetComponent<Collider>().isTrigger = true;
		named[name] = o;
		return o;
	}

	static void Kit(GameObject o, float radius, params Type[] parts)
	{
		foreach (Type t in new[] { typeof(Renderer), typeof(TextMesh), typeof(SpriteRenderer), typeof(AudioSource), typeof(ParticleEmitter) })
			o.AddComponent(t);
		if (radius > 0) o.AddComponent<Collider>().radius = radius;
		foreach (Type t in parts) o.AddComponent(t);
	}
}
