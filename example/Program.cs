// The host example: builds the game's scenes as the engine would, runs them and prints what each script did.
// Usage: Example <player id> <points> <flag> [save name to attack]
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Text is a Behaviour but not a MonoBehaviour, so Host.Add registers no script for it: these label
/// objects get no Start or Update and only hold text that scripts write and Print reads.
/// </summary>
public static class Program
{
	static GameObject Text(Host host, string name)
	{
		GameObject go = host.Make(name);
		host.Add<Text>(go);
		return go;
	}

	// The home scene: the player's own save and its load from the server, labels, group buttons.
	public static Host Home()
	{
		// Constructing the Host destroys the previous scene's objects and sets
		// Application.loadedLevelName to "Home". An object made with active false gets no Start or
		// Update until something activates it.
		Host host = new Host("Home");
		host.Add<PuntoCPlayer>(host.Make("PuntoCPlayer")).UPloader2 = host.Make("UPloader2", false);
		LecturaInicial inicial = host.Add<LecturaInicial>(host.Make("LecturaInicial"));
		inicial.city = host.Make("city", false);
		inicial.INISub = host.Make("INISub", false);
		inicial.Usuario = Text(host, "Usuario");
		host.Add<GeneraTexto1>(host.Make("GeneraTexto1")).playtext = Text(host, "playtext");
		host.Add<Liga>(Text(host, "Liga"));
		GameObject alls = host.Make("ALLs");
		host.Add<Image>(alls);
		host.Add<Interac>(alls);
		host.Add<Interac>(Text(host, "AllText"));
		Grupos grupos = host.Add<Grupos>(host.Make("Grupos"));
		grupos.lv = new[] { host.Make("lv", false) };
		grupos.X = host.Make("X", false);
		grupos.NoTocar = host.Make("NoTocar", false);
		host.Make("CAMVision").transform.position = new System.Numerics.Vector3(10, 5, 0);
		host.Add<LookAt>(host.Make("BarraEnergia"));
		host.Add<ranload2>(host.Make("ranload2"));
		return host;
	}

	// The battle scene: the attacked save (INICIO.USER), pickups, and LecturaFinal once the battle ends.
	public static Host Battle(string save)
	{
		INICIO.USER = save;
		Host host = new Host("Battle");
		GameObject city = host.Make("city", false), upLoader = host.Make("UpLoader", false);
		host.Add<TextMesh>(upLoader);
		LecturaUser user = host.Add<LecturaUser>(host.Make("LecturaUser"));
		user.city = city;
		user.UpLoader = upLoader;
		// LecturaFinal starts inactive, so Frame skips it until Main or a test activates it, and
		// its Start then runs on the next frame.
		LecturaFinal final = host.Add<LecturaFinal>(host.Make("LecturaFinal", false));
		final.city = city;
		final.UpLoader = upLoader;
		host.Add<LimpiaCol1>(host.Make("LimpiaCol1")).a = host.Make("Loading", false);
		host.Add<LimpiaCol>(host.Make("LimpiaCol"));
		return host;
	}

	/// <summary>
	/// Objects are keyed by "pickup " plus the tag, so a second pickup with the same tag replaces
	/// the first in host.objects, though both stay in the scene.
	/// </summary>
	public static Collider Pickup(Host host, string tag)
	{
		GameObject go = host.Make("pickup " + tag);
		go.tag = tag;
		return host.Add<Collider>(go);
	}

	static void Print(string scene, Host host)
	{
		Console.WriteLine("== " + scene);
		foreach ((string name, GameObject go) in host.objects)
		{
			// Prefers Text, then TextMesh, then Image. TextMesh is not a Behaviour, so it is never
			// reported as disabled.
			Component c = go == null ? null : go.GetComponent(typeof(Text)) ?? go.GetComponent(typeof(TextMesh)) ?? go.GetComponent(typeof(Image));
			Console.WriteLine(name + ": " + (go == null ? "destroyed" : go.activeSelf ? "shown" : "hidden")
				+ (c is Behaviour b && !b.enabled ? ", disabled" : "")
				+ (c is Text t ? ", text " + t.text : c is TextMesh m ? ", text " + m.text : ""));
		}
		// Skips the filler array, null references and value types equal to their default, so
		// Puntos 0 or a false flag prints nothing, while Puntos 5 prints INICIO.Puntos = 5.
		foreach (FieldInfo f in typeof(INICIO).GetFields())
			if (f.FieldType != typeof(string[]) && f.GetValue(null) is object v
				&& (!v.GetType().IsValueType || !v.Equals(Activator.CreateInstance(v.GetType()))))
				Console.WriteLine("INICIO." + f.Name + " = " + v);
		string folder = Path.Combine(Application.persistentDataPath, "Pmaore1");
		if (Directory.Exists(folder))
			foreach (string file in Directory.GetFiles(folder))
				Console.WriteLine("file " + file + ": " + File.ReadAllLines(file).Length + " lines");
		// The Host constructor sets this to the scene's own name, so any other value is a scene
		// that a script asked for; after the Rank click it is "1".
		Console.WriteLine("scene requested: " + Application.loadedLevelName);
	}

	public static void Main(string[] args)
	{
		INICIO.MiPlayerON = args[0];
		INICIO.Puntos = int.Parse(args[1]);
		INICIO.FLAG = int.Parse(args[2]);
		Host home = Home();
		// Runs at least one frame, then 60 frames per game second at time scale 1, and keeps going
		// while any coroutine, such as a pending download, is left.
		home.Run(1);
		home.Click("Grupos", "GrupON");
		home.Click("Grupos", "Grupo1");
		home.Click("ranload2", "Rank");
		Print("home", home);
		Quaternion r = home.objects["BarraEnergia"].transform.rotation;
		Console.WriteLine($"BarraEnergia: layer {home.objects["BarraEnergia"].layer}, rotation ({r.x}, {r.y}, {r.z}, {r.w})");
		if (args.Length < 4)
			return;
		Host battle = Battle(args[3]);
		battle.Run(1);
		// The battle goes on unless the attack's load asked for another scene (List).
		if (Application.loadedLevelName == "Battle")
		{
			// Each Enter calls OnTriggerEnter on LimpiaCol's scripts and starts any coroutine it
			// returns; the following Run(1) gives those coroutines time to finish.
			foreach (string tag in new[] { "Gold", "Snow", "Untagged" })
				battle.Enter(battle.objects["LimpiaCol"], Pickup(battle, tag));
			battle.Run(1);
			battle.objects["LecturaFinal"].SetActive(true);
			battle.Run(0);
		}
		Print("battle", battle);
	}
}
