// Does the engine's part for the scripts: builds each screen's objects as its scene would hold
// them, blank placeholders with no art, wires the scripts' fields, wakes them and runs frames.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public const int WallLayer = 8;

	// A blank placeholder: an object with a renderer, at x, y in its parent.
	public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		go.AddComponent<Renderer>();
		go.transform.parent = parent ? parent.transform : null;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	// A script on an object of its own, wired before the object wakes, as a scene loads it.
	public static T Script<T>(Action<T> wire = null) where T : Component, new()
	{
		var go = new GameObject(typeof(T).Name);
		go.SetActive(false);
		var script = go.AddComponent<T>();
		if (wire != null) wire(script);
		go.SetActive(true);
		return script;
	}

	// Gives each public GameObject field still empty a placeholder of its name, each in its own place.
	public static void Fill(object script)
	{
		var fields = script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(script) == null).ToArray();
		for (int i = 0; i < fields.Length; i++)
			fields[i].SetValue(script, Obj(fields[i].Name, null, i, i % 3));
	}

	public static GameObject[] Many(int count, Func<int, GameObject> make)
	{
		return Enumerable.Range(0, count).Select(make).ToArray();
	}

	public static void Run(float seconds, float step = 0.02f)
	{
		for (int i = 0; i < Math.Round(seconds / step); i++)
			Host.Frame(step);
	}

	// Moves the body at its velocity, as the road gives it, for the given time.
	public static void Drive(Rigidbody2D body, float seconds, float step = 0.02f)
	{
		for (int i = 0; i < Math.Round(seconds / step); i++)
		{
			body.position = body.position + body.velocity * step;
			Host.Frame(step);
		}
	}

	// A level icon with its number, time and lock.
	static GameObject Icon(int i)
	{
		var icon = Obj("icon" + (i + 1), null, i % 2 * 3);
		Obj("lno", icon).AddComponent<TextMesh>();
		Obj("_time", icon).AddComponent<TextMesh>();
		Obj("lock", icon);
		return icon;
	}

	// A page bullet, or a shop dot.
	static GameObject Bullet(int i)
	{
		var bullet = Obj("bullet" + (i + 1), null, i, -4);
		Obj("bulletEnabled", bullet);
		Obj("bulletDisabled", bullet);
		return bullet;
	}

	// The number of the lit bullet.
	public static int Lit(GameObject[] bullets)
	{
		return Array.FindIndex(bullets, b => b.transform.FindChild("bulletEnabled").gameObject.activeSelf) + 1;
	}

	static AudioClip[] Clips(string name)
	{
		return new[] { new AudioClip(name + "0", 1), new AudioClip(name + "1", 1) };
	}

	public static MenuController1 Menu()
	{
		Script<BGSoundManager>(b => { b.gameObject.AddComponent<AudioSource>(); b.Clips = new[] { new AudioClip("menu", 60) }; });
		Script<gameConfigs>();
		Script<RPlayer>(p =>
		{
			p.MUSICSOURCE = p.gameObject.AddComponent<AudioSource>();
			p.SOUNDSOURCE = p.gameObject.AddComponent<AudioSource>();
			p.SOURCE3 = p.gameObject.AddComponent<AudioSource>();
			p.SOURCE4 = p.gameObject.AddComponent<AudioSource>();
			p.SOURCE5 = p.gameObject.AddComponent<AudioSource>();
			p.bg_music_clip = new AudioClip("music", 60);
			p.bg_music_clip2 = new AudioClip("music2", 60);
			p.soundclips = Clips("sound");
			p.source3clips = Clips("source3");
			p.source4clips = Clips("source4");
			p.source5clips = Clips("source5");
		});
		Script<SettingController>(Fill);
		return Script<MenuController1>(m => { Fill(m); m.Play_Btn.AddComponent<PolygonCollider2D>().enabled = false; });
	}

	public static ModeController Mode()
	{
		return Script<ModeController>(Fill);
	}

	// LevelController or LevelController1, which hold the same fields.
	public static T Levels<T>() where T : Component, new()
	{
		return Script<T>(s => { Fill(s); dynamic levels = s; levels.icons = Many(20, Icon); levels.bullets = Many(10, Bullet); });
	}

	public static UpgradeController Shop()
	{
		return Script<UpgradeController>(u =>
		{
			Fill(u);
			u.trucks = Many(10, i => Obj("truck" + (i + 1)));
			u.dots = Many(10, Bullet);
			u.money = Obj("money").AddComponent<TextMesh>();
			u.cost = Obj("cost").AddComponent<TextMesh>();
			u.status = Obj("status").AddComponent<TextMesh>();
		});
	}

	public static FactsController Facts()
	{
		return Script<FactsController>(f => { Fill(f); f.facts = Many(20, i => Obj("fact" + (i + 1))); });
	}
}

// The road: the truck at 0, the tree at 10, the fish pool at 20 and the end at 100; a wall stands
// at 60 on the lower road, 20 below.
public class Road
{
	public GameObject truck, wall, tree;
	public Rigidbody2D body;
	public SmoothFollow2D cam;
	public MovingBg bg;
	public MovnigBgBack bgBack;
	public MaterialMover mover;
	public MenuLoopTrack track;
	public CarChakram drum;
	public HandDrag hand;
	public HighlightingController highlight;
	public FlashingController flashing;
	public FishAnim fish;
	public FishAnim1 fish1;

	public Road()
	{
		wall = Scenes.Obj("wall", null, 60, -20);
		wall.layer = Scenes.WallLayer;
		wall.AddComponent<PolygonCollider2D>();
		wall.transform.localScale = new Vector3(0.2f, 10, 1);
		truck = Scenes.Script<DontGoThroughThings>(d =>
		{
			d.gameObject.AddComponent<Rigidbody2D>();
			d.gameObject.AddComponent<PolygonCollider2D>();
			d.layerMask = 1 << Scenes.WallLayer;
		}).gameObject;
		body = truck.GetComponent<Rigidbody2D>();
		Scenes.Script<GameController>(g => g.truckobj = truck);
		cam = Scenes.Script<SmoothFollow2D>(s =>
		{
			s.gameObject.AddComponent<Camera>();
			s.transform.position = new Vector3(0, 0, -10);
			s.EndPoint = Scenes.Obj("EndPoint", null, 100);
		});
		bg = Scenes.Script<MovingBg>();
		bgBack = Scenes.Script<MovnigBgBack>();
		mover = Scenes.Script<MaterialMover>(m => m.gameObject.AddComponent<Renderer>());
		track = Scenes.Script<MenuLoopTrack>(t =>
		{
			t.loopTrack = Scenes.Obj("loopTrack");
			t.loopTrack1 = Scenes.Obj("loopTrack1", null, 1000);
			t.Player = truck.transform;
		});
		drum = Scenes.Script<CarChakram>(c => c.num_pieces = Scenes.Many(2, i => Scenes.Obj("piece" + i)));
		hand = Scenes.Script<HandDrag>(h => { h.gameObject.AddComponent<PolygonCollider2D>(); h.transform.position = new Vector3(-3, 3, 0); });
		highlight = Scenes.Script<HighlightingController>();
		flashing = Scenes.Script<FlashingController>();
		tree = Scenes.Script<OppColide>(o => { o.gameObject.AddComponent<PolygonCollider2D>().isTrigger = true; o.transform.position = new Vector3(10, 0, 0); }).gameObject;
		fish = Fish<FishAnim>();
		fish1 = Fish<FishAnim1>();
		Scenes.Script<RunFishes>(r =>
		{
			r.gameObject.AddComponent<PolygonCollider2D>().isTrigger = true;
			r.transform.position = new Vector3(20, 0, 0);
			r.FA = fish;
			r.FA1 = fish1;
		});
	}

	static T Fish<T>() where T : FishAnim, new()
	{
		var f = Scenes.Obj(typeof(T).Name, null, 20, -3).AddComponent<T>();
		f.enabled = false;
		f.velocity = new Vector3(-1, 0, 0);
		return f;
	}
}
