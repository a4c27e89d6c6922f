/*
 * Builds in code the single scene that the game's scripts run in, and leaves starting them to
 * Engine.Step. Make, Point and Box each create a GameObject, which adds its own Transform and
 * registers itself in Engine.objects, so Find reaches every object by name, including those made
 * for fields. Build wires the links that named scripts need by hand, then a reflection pass gives
 * a fresh object to each public object field still null, and only after that sets positions on
 * objects that the pass may have created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the scene that the game's scripts expect (engine scenes are not written here): every
/// script on a named object, linked as the scene's Inspector would link them, over a plain world of
/// boxes. Art is a blank placeholder.
/// </summary>
public static class Scene
{
	/// <summary>One frame of game time, the engine's default fixed step.</summary>
	public const float FrameTime = 0.02f;

	/// <summary>
	/// Names are not checked for uniqueness, so the first object created with a name wins. A
	/// missing name throws KeyNotFoundException, which Commands.Run catches and reports as a failed
	/// command.
	/// </summary>
	public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name) ?? throw new KeyNotFoundException("no object " + name);

	/// <summary>A fresh scene; the saved PlayerPrefs stay, as between two starts of the game.</summary>
	public static void Build()
	{
		// Clear comes first so that a second Build keeps none of the objects, coroutines or queued
		// input of the first.
		Engine.Clear();
		GameObject player = Make("Player", typeof(Fisica), typeof(tree), typeof(Rigidbody), typeof(AudioSource));
		GameObject menu = Make("Menu", typeof(MENU), typeof(Mapa));
		// A bare object with only its Transform, handed to Fisica as iniPos and to Mapa as
		// PivotPos below.
		GameObject pivot = new GameObject("Pivot");
		GameObject ads = Make("Ads", typeof(AdService));
		GameObject dayNight = Make("DiaNoche", typeof(DiaNoche));
		// A trigger box 100 wide, 300 high and 10 deep, centred at (6030, 150, 6205), so it spans
		// y 0 to 300; Globos gets it as Goblos.
		GameObject balloon = Box("Globo", new Vector3(6030, 150, 6205), new Vector3(100, 300, 10), true);
		balloon.AddComponent<Globo>();
		balloon.AddComponent<AudioSource>();
		Make("Screen", typeof(dontOFFScreen));
		Make("Language", typeof(Language));
		Make("Studio", typeof(open));
		Make("Trajes", typeof(Trajes));
		Make("Propulsor", typeof(Propulsor));
		Make("Humo", typeof(Humo));
		Make("Globos", typeof(Globos)).GetComponent<Globos>().Goblos = balloon;
		Make("Linterna", typeof(linterna));
		Make("Exhaust", typeof(propulsorAnim)).GetComponent<propulsorAnim>().puede = true;
		// The two radar objects point at each other through Tim. Radar2 starts hidden, so the
		// engine skips its Start and Update until it is shown.
		GameObject radar = Make("Radar", typeof(radarpoint)), radar2 = Make("Radar2", typeof(radarpoint));
		radar.GetComponent<radarpoint>().Tim = radar2;
		radar2.GetComponent<radarpoint>().Tim = radar;
		radar2.SetActive(false);
		Make("Credits", typeof(slider));
		Make("FollowCam", typeof(SmoothFollow)).GetComponent<SmoothFollow>().target = player.transform;
		Make("LookCam", typeof(SmoothLookAt)).GetComponent<SmoothLookAt>().target = player.transform;
		Make("Follow", typeof(follow)).GetComponent<follow>().piv = player;
		followRot rot = Make("FollowRot", typeof(followRot)).GetComponent<followRot>();
		(rot.target, rot.piv) = (player, player);
		followRotP rotP = Make("FollowRotP", typeof(followRotP)).GetComponent<followRotP>();
		(rotP.target, rotP.piv) = (player, player);
		Make("Limitante", typeof(limitante)).GetComponent<limitante>().piv = player;

		Fisica fisica = player.GetComponent<Fisica>();
		(fisica.send, fisica.MAP, fisica.iniPos, fisica.pub) = (player, menu, pivot, ads);
		fisica.DragVelocity = 0.5f;
		tree run = player.GetComponent<tree>();
		(run.Send, run.DIAN, run.pub, run.AudioS) = (player, dayNight, ads, player.GetComponent<AudioSource>());
		Mapa map = menu.GetComponent<Mapa>();
		(map.Player, map.PivotPos) = (player, pivot);
		map.Puntos = new[] { Point("Punto0", 3000, 400, 3000), Point("Punto1", 6000, 250, 6000), Point("Punto2", 9000, 900, 9000) };
		// Three label objects named Mapa.msn0 to Mapa.msn2; show prints each of them once its text
		// is not empty.
		map.msn = Enumerable.Range(0, 3).Select(i => Make("Mapa.msn" + i, typeof(Text)).GetComponent<Text>()).ToArray();
		DiaNoche dn = dayNight.GetComponent<DiaNoche>();
		dn.PUB = ads;
		(dn.color1, dn.color2, dn.colorD, dn.colorN, dn.colorNV) = (Color.white, Color.yellow, new Color(0.8f, 0.8f, 0.8f, 1), new Color(0.1f, 0.1f, 0.3f, 1), new Color(0.2f, 0.2f, 0.4f, 1));
		dn.dineroAdd = 1000;
		Find("Trajes").GetComponent<Trajes>().Puntos = new[] { new Texture2D(), new Texture2D(), new Texture2D() };
		linterna lantern = Find("Linterna").GetComponent<linterna>();
		(lantern.costo1, lantern.costo2, lantern.costo3) = (5000, 10000, 20000);

		// The world: the ground, trees along the flight from Punto1, a trigger box across it.
		Box("Ground", new Vector3(10000, -50, 10000), new Vector3(20000, 100, 20000), false);
		// With centre y 200 and height 400, the tree line stands on the ground's top at y 0
		// (ground centre -50, height 100) and runs along z from 6000 to 6180.
		Box("TreeLine", new Vector3(6035, 200, 6090), new Vector3(10, 400, 180), false);
		Box("TreeGate", new Vector3(6050, 150, 6230), new Vector3(300, 300, 10), true);

		// Every other object field that a script dereferences gets an object of its type.
		foreach (Component c in Engine.objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
		{
			// The ToList snapshot above matters: each GameObject made here adds itself to
			// Engine.objects, which would break a live enumeration, and the components made here
			// are not filled in turn.
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.GetValue(c) == null))
			{
				// The new object is named after the script type and field, as Type.field, so show
				// and Find can reach it.
				string name = c.GetType().Name + "." + f.Name;
				if (f.FieldType == typeof(GameObject))
				{
					f.SetValue(c, new GameObject(name));
				}
				else if (f.FieldType == typeof(Transform))
				{
					f.SetValue(c, new GameObject(name).transform);
				}
				else if (typeof(Component).IsAssignableFrom(f.FieldType))
				{
					// Any other component type gets a new object that carries it; if that type is
					// a script, the engine calls its Start and Update like any other. Fields of
					// other types, such as strings, arrays or values, are left as they are.
					f.SetValue(c, new GameObject(name).AddComponent(f.FieldType));
				}
				else if (f.FieldType == typeof(Material))
				{
					f.SetValue(c, new Material());
				}
			}
		}
		// Where the script leaves these fields null, only the pass above fills them, so these
		// lines must stay after it.
		MENU menuCam = menu.GetComponent<MENU>();
		(menuCam.valuetree3d.value, menuCam.valuetree2d.value, menuCam.valuecam.value) = (12, 300, 1000);
		// The menu object and posIni share the point (12000, 600, 12000).
		menuCam.posIni.position = menu.transform.position = new Vector3(12000, 600, 12000);
		menuCam.posMAPA.position = new Vector3(10000, 3000, 10000);
		// Euler(90, 0, 0) turns forward (0, 0, 1) about x onto (0, -1, 0), so this view looks
		// straight down.
		menuCam.posMAPA.rotation = Quaternion.Euler(90, 0, 0);
		slider credits = Find("Credits").GetComponent<slider>();
		(credits.pos1.transform.position, credits.pos2.transform.position) = (new Vector3(0, -400, 0), new Vector3(0, 400, 0));
		// The player starts hidden, so Engine.Step gives its Fisica, tree and Rigidbody no Start,
		// updates or physics until something shows it.
		player.SetActive(false);
	}

	/// <summary>
	/// Each type is added once, in the order given, after the Transform that the constructor adds;
	/// GetComponent returns the first match.
	/// </summary>
	static GameObject Make(string name, params Type[] components)
	{
		GameObject o = new GameObject(name);
		foreach (Type t in components)
		{
			o.AddComponent(t);
		}
		return o;
	}

	static GameObject Point(string name, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>
	/// The object sits at the box's centre and size is the full extent, so the box reaches half the
	/// size each way.
	/// </summary>
	static GameObject Box(string name, Vector3 center, Vector3 size, bool trigger)
	{
		GameObject o = Point(name, center.x, center.y, center.z);
		BoxCollider box = o.AddComponent<BoxCollider>();
		(box.size, box.isTrigger) = (size, trigger);
		return o;
	}
}
