// Stand-in for the game's scene assets, which are not written: each scene is built here in code
// with just the named objects, insets, viewport positions, colliders and inspector fields that its
// scripts look up or are handed. Buttons fly in from off screen where their scripts tween them.
using System;
using UnityEngine;

namespace Host
{
	static class Scenes
	{
		/// <summary>What builds the named scene, or null when there is none.</summary>
		internal static Action For(string name)
		{
			if (name.StartsWith("LEVEL") && int.TryParse(name.Substring(5), out var level) && level >= 1 && level <= 10) return Level;
			switch (name)
			{
				case "Menu": return Menu;
				case "Loading": return () => Add<Loading>("Loading");
				case "PlaneSelection": return PlaneSelection;
				case "LEVELSELECTION": return LevelSelection;
				case "levelcomplete": return () => { Results(); Gui("nextlevel", 0.84f, -0.2f, 150, 80); Add<Levelcomplete>("Levelcomplete"); };
				case "gameWin": return () => { Results(); Add<gameWin>("gameWin"); };
				case "levelfail": return () => { EndScreen("CrashBg", "retry"); Add<levelfail>("levelfail"); };
				case "levels": return () => Add<levels>("levels");
			}
			return null;
		}

		static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
		{
			var o = new GameObject(name);
			o.transform.position = new Vector3(x, y, z);
			o.transform.parent = parent?.transform;
			return o;
		}

		static GUITexture Gui(string name, float x, float y, float width, float height, GameObject parent = null)
		{
			var texture = Obj(name, x, y, 0, parent).AddComponent<GUITexture>();
			texture.pixelInset = new Rect(0, 0, width, height);
			return texture;
		}

		static GameObject Box(string name, float x, float y, float z, float width, float height, float depth, GameObject parent = null)
		{
			var o = Obj(name, x, y, z, parent);
			o.AddComponent<Collider>().size = new Vector3(width, height, depth);
			return o;
		}

		static T Add<T>(string name) where T : Component, new() => Obj(name).AddComponent<T>();

		static void Menu()
		{
			Gui("MenuBg", 0, 0, 1280, 800);
			Gui("Title", 0.15f, 1.1f, 800, 200);
			Gui("PlayBtn", 0.4f, -0.2f, 300, 100);
			Gui("mgames", 0.4f, -0.2f, 300, 100);
			Add<menu>("menu");
		}

		/// <summary>Five planes in a row, each a parent "flightN.1" over a pickable "flightN1"; locks over planes 2 to 5.</summary>
		static void PlaneSelection()
		{
			Gui("BG", 0, 0, 1280, 800);
			Gui("store", 0.8f, 0.88f, 0, 0);
			Gui("flightname", 0.7f, 0.6f, 0, 0);
			Gui("flightdetails", 0.7f, 0.3f, 0, 0);
			string[] complete = { "2", "3", "6", "9" };
			for (int i = 1; i <= 5; i++)
			{
				var x = 0.12f * i - 0.02f;
				Box("flight" + i + "1", x, 0.5f, 10, 0.1f, 0.2f, 1, Obj("flight" + i + ".1")).AddComponent<Renderer>();
				if (i == 1) continue;
				Gui("lock" + i, x - 0.05f, 0.4f, 128, 160);
				Gui("complete" + complete[i - 2], x - 0.05f, 0.3f, 128, 40);
			}
			var carousel = Add<SelectCar>("SelectCar");
			carousel.previous = Gui("previous", 0.02f, 0.05f, 100, 100);
			carousel.next = Gui("next", 0.88f, 0.05f, 100, 100);
			Add<selectedBikeData>("selectedBikeData");
		}

		static void LevelSelection()
		{
			for (int i = 1; i <= 10; i++)
				Box("Level" + i, 0.1f + 0.18f * ((i - 1) % 5), i <= 5 ? 0.6f : 0.3f, 10, 0.12f, 0.2f, 1).AddComponent<Renderer>();
			foreach (var name in new[] { "5Unlock", "7Unlock", "8Unlock", "9Unlock", "lock2", "lock3", "lock4", "lock5" }) Obj(name);
			Gui("fbshare", 0.8f, 0.85f, 150, 80);
			Add<Levelselection>("Levelselection");
		}

		/// <summary>
		/// The plane lands along w1 to w4; the car stands on the ground between the obstacle and the
		/// destination, its wheels 0.6 above the ground; the controls keep apart on the screen.
		/// </summary>
		static void Level()
		{
			var plane = Add<waypoints>("plane");
			plane.transform.position = new Vector3(0, 20, -80);
			plane.waypoints1 = new Transform[4];
			for (int i = 1; i <= 4; i++) Obj("w" + i, 0, 20 - 5 * i, -80 + 20 * i);

			var car = Box("car", 0, 1, 0, 2, 1, 4);
			car.AddComponent<Rigidbody>();
			var driving = car.AddComponent<player>();
			driving.gearratio = new[] { 4f, 3f, 2f, 1.5f };
			driving.camsymbol = new Texture2D { name = "camsymbol" };
			driving.com = Obj("com", 0, 0.5f, 0, car).transform;
			WheelCollider Wheel(string name, float x, float z)
			{
				var wheel = Obj(name, x, 0.6f, z, car).AddComponent<WheelCollider>();
				wheel.radius = 0.4f;
				Obj(name + "wheel", x, 0.6f, z, car).AddComponent<wheelalign>().corresponding = wheel;
				return wheel;
			}
			driving.frontleft = Wheel("frontleft", -1, 1.5f);
			driving.frontright = Wheel("frontright", 1, 1.5f);
			driving.rearleft = Wheel("rearleft", -1, -1.5f);
			driving.rearright = Wheel("rearright", 1, -1.5f);
			Obj("Driverpositionnew", 0, 1.8f, 0, car);
			Box("ground", 0, -0.5f, 0, 200, 1, 200);
			Box("obstacle", 10, 1, 30, 4, 2, 4);
			Box("Destination", -10, 1, 30, 4, 2, 4);

			Gui("pause", 0.92f, 0.85f, 80, 80);
			Gui("pausescreen", 0.21f, 0.3f, 700, 400);
			var pedals = Add<multitouch>("multitouch");
			var buttons = Obj("NewPlayareabtns");
			pedals.GDrivee = Gui("drive", 0.88f, 0.05f, 0, 0, buttons);
			pedals.Gbrake = Gui("brake", 0.76f, 0.05f, 0, 0, buttons);
			var touch = Add<multitouch1>("multitouch1");
			touch.GDrivee = Gui("drive1", 0.45f, 0.05f, 0, 0);
			touch.Gbrake = Gui("brake1", 0.35f, 0.05f, 0, 0);
			touch.Ggear = Gui("gear1", 0.55f, 0.05f, 0, 0);
			Obj("steeringwheel", 1000, 400).AddComponent<steering>().texture = new Texture2D { name = "steeringwheel" };
			var lever = Gui("gearset", 0.25f, 0.3f, 0, 0);
			var gears = lever.gameObject.AddComponent<changetexture>();
			gears.gearset = lever;
			gears.gear = Obj("gear", 0.25f, 0.3f, 0, lever.gameObject);
		}

		/// <summary>The end screens' backdrops, title and buttons; the middle button is share or retry.</summary>
		static void EndScreen(string backdrop, string middle)
		{
			Gui("BG", 0, 0, 1280, 800);
			Gui(backdrop, 0, 0, 1280, 800);
			Gui("title", 0.3f, 1.1f, 400, 120);
			Gui("home", 0.84f, -0.2f, 150, 80);
			Gui(middle, 0.7f, -0.2f, 150, 80);
			Gui("mgames", 0.56f, -0.2f, 150, 80);
		}

		static void Results()
		{
			EndScreen("bgblack", "share");
			Gui("score", 0.15f, -0.2f, 300, 60);
			Gui("totalscore", 0.15f, -0.2f, 300, 60);
			for (int i = 1; i <= 3; i++) Gui(i + "star", 0.2f, -0.2f, 0, 0);
		}
	}
}
