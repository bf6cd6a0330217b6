// Stand-in for the Unity player that runs the game: it loads the saved preferences, creates the
// persistent ads-manager object, opens Menu and then plays the typed commands of standard input,
// one a line, printing every log line and "-- scene NAME" at each load.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Host
{
	public static class Program
	{
		public static void Main()
		{
			Boot();
			for (string line; (line = Console.ReadLine()) != null;) Command(line);
		}

		public static void Boot()
		{
			PlayerPrefs.Load();
			new GameObject("OBMENOAdsManager") { persistent = true }.AddComponent<OBMENOAdsManager>();
			Engine.Load("Menu");
		}

		/// <summary>One frame with this input; the mouse stays where it was put.</summary>
		public static void Frame(Vector2 mouse, bool down, bool held, bool up, params Touch[] touches)
		{
			Input.mouse = mouse;
			Input.down = down;
			Input.held = held;
			Input.up = up;
			Input.touchList = touches;
			Engine.Frame();
			Input.down = Input.held = Input.up = false;
			Input.touchList = new Touch[0];
		}

		public static void Command(string line)
		{
			var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (a.Length == 0) return;
			try
			{
				switch (a[0])
				{
					case "frames":
						Idle(int.Parse(a[1]));
						break;
					case "click":
						Frame(Point(a, 1), true, true, false);
						for (int i = 1; i < (a.Length > 3 ? int.Parse(a[3]) : 1); i++) Frame(Point(a, 1), false, true, false);
						Frame(Point(a, 1), false, false, true);
						break;
					case "drag":
						Frame(Point(a, 1), true, true, false);
						Frame(Point(a, 3), false, true, false);
						Frame(Point(a, 3), false, false, true);
						break;
					case "swipe":
						var end = Point(a, 3);
						Frame(Input.mouse, false, false, false, new Touch { position = Point(a, 1), phase = TouchPhase.Began });
						Frame(Input.mouse, false, false, false, new Touch { position = end, phase = TouchPhase.Moved });
						Frame(Input.mouse, false, false, false, new Touch { position = end, phase = TouchPhase.Ended });
						break;
					case "key":
						Input.keys = new[] { Enum.Parse<KeyCode>(a[1]) };
						Idle(int.Parse(a[2]));
						Input.keys = new KeyCode[0];
						break;
					case "move":
						Engine.objects.First(o => o.name == a[1]).transform.position = new Vector3(Number(a[2]), Number(a[3]), Number(a[4]));
						break;
					case "rpm":
						foreach (var wheel in Engine.Active<WheelCollider>()) wheel.rpm = Number(a[1]);
						break;
					case "scene":
						Engine.Load(a[1]);
						break;
					case "screen":
						ShowScreen();
						break;
					case "show":
						Show(a[1]);
						break;
					case "prefs":
						foreach (var pref in PlayerPrefs.Lines()) Console.WriteLine(pref);
						break;
					default:
						Console.WriteLine("unknown command: " + a[0]);
						break;
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is InvalidOperationException)
			{
				Console.WriteLine("cannot do '" + line + "': " + e.Message);
			}
		}

		static void Idle(int frames)
		{
			for (int i = 0; i < frames; i++) Frame(Input.mouse, false, false, false);
		}

		static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

		static Vector2 Point(string[] a, int at) => new Vector2(Number(a[at]), Number(a[at + 1]));

		/// <summary>Active GUITextures and renderers, in screen pixels, then the GUI calls of the last frame.</summary>
		static void ShowScreen()
		{
			foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
			{
				if (o.guiTexture != null)
				{
					var r = o.guiTexture.GetScreenRect();
					Console.WriteLine($"{o.name} {r.x:0} {r.y:0} {r.width:0} {r.height:0} {Text(o.guiTexture.texture)} {o.guiTexture.color.a:0.##}");
				}
				if (o.renderer != null)
				{
					var p = o.transform.position;
					Console.WriteLine($"{o.name} {p.x * Screen.width:0} {p.y * Screen.height:0} {Text(o.renderer.material.mainTexture)}");
				}
			}
			GUI.drawn.ForEach(Console.WriteLine);
		}

		/// <summary>A scene object's components with their public fields, else a class's public static fields.</summary>
		static void Show(string name)
		{
			var found = Engine.objects.FirstOrDefault(o => o.name == name);
			var type = typeof(Program).Assembly.GetTypes().FirstOrDefault(t => t.Name == name);
			if (found != null)
				foreach (var c in found.components) Console.WriteLine(c.GetType().Name + ":" + Fields(c, c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)));
			else if (type != null)
				Console.WriteLine(name + ":" + Fields(null, type.GetFields(BindingFlags.Public | BindingFlags.Static)));
			else
				Console.WriteLine("nothing named " + name);
		}

		static string Fields(object owner, FieldInfo[] fields) => string.Concat(fields.Select(f => $" {f.Name}={Text(f.GetValue(owner))}"));

		static string Text(object value) => value switch
		{
			null => "-",
			Object o => o.name ?? "-",
			Array list => "[" + string.Join(", ", list.Cast<object>().Select(Text)) + "]",
			_ => value.ToString()
		};
	}
}
