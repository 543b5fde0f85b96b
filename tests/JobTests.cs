// One test for each script's job, then the error paths that the jobs rest on. Each runs the
// scripts through the host example's scenes and loop, with the game server stand-in serving a folder.
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests share the static state of INICIO, Application, Time and the default HTTP proxy, so they
/// run one at a time and the constructor resets what others change.
/// </summary>
public class JobTests
{
	/// <summary>
	/// One served folder is used for the whole class; Serve and Upload overwrite files by name.
	/// </summary>
	static readonly string served = Directory.CreateTempSubdirectory().FullName;
	static readonly WebApplication server = GameServer.Start(served, 0);
	/// <summary>
	/// A save name holds the player id, points and flag as {id@points$flag}&amp;. For example,
	/// PlayerSave's P1 with Puntos 5 and FLAG 2 uploads {P1@5$2}&amp;.
	/// </summary>
	const string Enemy = "{P2@100$1}&";

	public JobTests()
	{
		// Each download made by WWW goes through this proxy, so whatever host a script's URL
		// names, the local server answers by its path.
		HttpClient.DefaultProxy = new WebProxy(server.Urls.First());
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		// The save folder, made by the home scene that runs before any battle.
		Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "Pmaore1"));
		Time.timeScale = 1;
		INICIO.MiPlayerON = "P1";
		INICIO.Puntos = INICIO.FLAG = 0;
		INICIO.Carg = false;
	}

	// A save cut to its first lines: line 0 blank, 34 fillers, then every field 0 but those given.
	static void Serve(string name, int length, params (int line, string value)[] fields)
	{
		string[] lines = Enumerable.Range(0, 106).Select(i => i == 0 ? "" : i < 35 ? "~" : "0").ToArray();
		foreach ((int line, string value) in fields)
			lines[line] = value;
		File.WriteAllLines(Path.Combine(served, name), lines.Take(length));
	}

	static string Local(string name) => Path.Combine(Application.persistentDataPath, "Pmaore1", name);
	static void Upload(string name) => File.Copy(Local(name), Path.Combine(served, name), true);
	static string TextOf(Host host, string name) => ((Text)host.objects[name].GetComponent(typeof(Text))).text;

	[Fact]
	public void ChatText()
	{
		INICIO.TextoChat = "hola";
		Host home = Program.Home();
		home.Frame();
		Assert.Equal("hola", TextOf(home, "playtext"));
	}

	[Theory]
	[InlineData("Grupo1", 1)]
	[InlineData("Grupo2", 2)]
	[InlineData("Grupo3", 3)]
	[InlineData("Grupo4", 4)]
	public void UnitGroups(string button, int group)
	{
		INICIO.DenominacionPlayer = INICIO.X1 = 1;
		INICIO.CENTROCIUDAD = 0;
		INICIO.SelecUnity = false;
		INICIO.GenePlay = INICIO.SelecUnity3 = true;
		Host home = Program.Home();
		home.Frame();
		Assert.True(home.objects["lv"].activeSelf);
		// After one frame lv is shown. The first click sets GRUPOS and SelecUnity and clears
		// GenePlay and SelecUnity3; a second click on the same button sets the time scale to 2 and
		// hides NoTocar.
		home.Click("Grupos", button);
		Assert.True(home.objects["NoTocar"].activeSelf);
		Assert.Equal(group, INICIO.GRUPOS);
		Assert.True(INICIO.SelecUnity);
		Assert.False(INICIO.GenePlay || INICIO.SelecUnity3);
		home.Click("Grupos", button);
		Assert.Equal(2, Time.timeScale);
		Assert.False(INICIO.SelecUnity || home.objects["NoTocar"].activeSelf);
	}

	[Fact]
	public void GroupsWithoutAUnitTypeOnlyBlockTheScreen()
	{
		// Unlike UnitGroups, these values keep lv hidden and GenePlay set, while the click still
		// sets GRUPOS and shows NoTocar.
		INICIO.DenominacionPlayer = 0;
		INICIO.CENTROCIUDAD = -1;
		INICIO.SelecUnity = false;
		INICIO.GenePlay = true;
		Host home = Program.Home();
		home.Frame();
		home.Click("Grupos", "Grupo3");
		Assert.False(home.objects["lv"].activeSelf);
		Assert.True(home.objects["NoTocar"].activeSelf);
		Assert.Equal(3, INICIO.GRUPOS);
		Assert.False(INICIO.SelecUnity);
		Assert.True(INICIO.GenePlay);
	}

	[Fact]
	public void GroupsSwitch()
	{
		INICIO.GruposON = false;
		Host home = Program.Home();
		// No frame runs first: Click calls the named method whether or not Start has run.
		home.Click("Grupos", "GrupON");
		Assert.True(INICIO.GruposON && home.objects["X"].activeSelf);
		home.Click("Grupos", "GrupON");
		Assert.False(INICIO.GruposON || home.objects["X"].activeSelf);
	}

	[Fact]
	public void CityOverlay()
	{
		INICIO.CIUDADELA = true;
		Host home = Program.Home();
		home.Frame();
		Behaviour image = (Image)home.objects["ALLs"].GetComponent(typeof(Image));
		Behaviour text = (Text)home.objects["AllText"].GetComponent(typeof(Text));
		Assert.False(image.enabled || text.enabled);
		INICIO.CIUDADELA = false;
		home.Frame();
		Assert.True(image.enabled && text.enabled);
	}

	[Fact]
	public void HomeLoadShowsWhoAttacked()
	{
		Serve("{P1@0$0}&", 96, (36, "11"), (37, "12"), (38, "13"), (39, "14"), (86, "P2"), (87, "9"), (88, "4"), (93, "hola"), (94, "3"));
		INICIO.Salvar = false;
		Host home = Program.Home();
		// Run keeps framing while the download is pending, so the load has ended when the asserts
		// run.
		home.Run(1);
		Assert.Equal(new[] { 11, 12, 13, 14 }, new[] { INICIO.Gold, INICIO.Wood, INICIO.Iron, INICIO.Baya });
		Assert.Equal("hola", INICIO.MENSAJE);
		Assert.Equal(3, INICIO.TERRENOene);
		Assert.True(home.objects["city"].activeSelf);
		Assert.Equal("P2", TextOf(home, "Usuario"));
		Assert.Equal("{P2@9$4}", INICIO.UserVenga);
		Assert.True(INICIO.Salvar && home.objects["INISub"].activeSelf);
	}

	[Fact]
	public void HomeLoadOfAShortFileReadsNothing()
	{
		Serve("{P1@0$0}&", 88, (36, "11"), (86, "P2"));
		INICIO.Gold = 5;
		INICIO.Salvar = false;
		Host home = Program.Home();
		home.Run(1);
		Assert.True(home.objects["INISub"].activeSelf);
		Assert.Equal(5, INICIO.Gold);
		Assert.False(INICIO.Salvar || home.objects["city"].activeSelf);
	}

	// The attack, then the attacked player's next home load, which shows the attacker.
	[Fact]
	public void AttackLoad()
	{
		Serve(Enemy, 106, (36, "120"), (39, "41"), (86, "P2"), (87, "100"), (88, "1"));
		Host battle = Program.Battle(Enemy);
		battle.Run(0);
		Assert.Equal(new[] { 60, 20, 120, 41, 100 }, new[] { INICIO.GoldENE, INICIO.BayaENE, INICIO.GoldENEt, INICIO.BayaENEt, INICIO.PuntosENE });
		Assert.Equal("P2", INICIO.MiPlayerONene);
		Assert.True(battle.objects["city"].activeSelf && battle.objects["UpLoader"].activeSelf);
		Assert.Equal(Enemy, ((TextMesh)battle.objects["UpLoader"].GetComponent(typeof(TextMesh))).text);
		string[] lines = File.ReadAllLines(Local(Enemy));
		Assert.Equal(106, lines.Length);
		Assert.Equal(new[] { "120", "41", "P1", "100", "1" }, new[] { lines[36], lines[39], lines[86], lines[87], lines[88] });

		// The copy is loaded as P2 with Puntos 100 and FLAG 1, the values that name the Enemy
		// save.
		Upload(Enemy);
		INICIO.MiPlayerON = "P2";
		INICIO.Puntos = 100;
		INICIO.FLAG = 1;
		Host home = Program.Home();
		home.Run(1);
		Assert.Equal("P1", TextOf(home, "Usuario"));
		Assert.Equal("{P1@100$1}", INICIO.UserVenga);
		Assert.Equal(120, INICIO.Gold);
	}

	[Theory]
	[InlineData("../outside", 0, "P3")]
	[InlineData("{P1@1$1}&", 106, "P1")]
	[InlineData("{P3@1$1}&", 60, "P3")]
	public void AttackGoesBackToTheListOnABadSave(string name, int length, string owner)
	{
		if (length > 0)
			Serve(name, length, (86, owner));
		// Both values are set away from what the script restores, so the asserts can see STATES go
		// back to 0 and the time scale go back to 1.
		INICIO.STATES = 5;
		Time.timeScale = 3;
		Host battle = Program.Battle(name);
		battle.Run(0);
		Assert.Equal("List", Application.loadedLevelName);
		Assert.Equal(0, INICIO.STATES);
		Assert.Equal(1, Time.timeScale);
		Assert.True(INICIO.Carg && battle.objects["Loading"].activeSelf);
		Assert.False(battle.objects["city"].activeSelf || battle.objects["UpLoader"].activeSelf);
	}

	[Fact]
	public void BattleEnd()
	{
		Serve(Enemy, 106, (36, "120"), (86, "P2"));
		Host battle = Program.Battle(Enemy);
		battle.Run(0);
		INICIO.GoldENE = 25;
		battle.objects["LecturaFinal"].SetActive(true);
		battle.Run(0);
		string[] lines = File.ReadAllLines(Local(Enemy));
		Assert.Equal(106, lines.Length);
		Assert.Equal("85", lines[36]);
		Assert.Equal("P1", lines[86]);
		Assert.Equal(Enemy, ((TextMesh)battle.objects["UpLoader"].GetComponent(typeof(TextMesh))).text);
	}

	[Fact]
	public void LeagueLabel()
	{
		INICIO.LIGA = 7;
		Host home = Program.Home();
		home.Frame();
		Assert.Equal("7", TextOf(home, "Liga"));
	}

	// A collider destroyed during the wait is skipped by the script's null check.
	[Fact]
	public void PickupCleanup()
	{
		Host battle = Program.Battle("{P9@1$1}&");
		Collider gold = Program.Pickup(battle, "Gold"), wood = Program.Pickup(battle, "Madera"),
			rock = Program.Pickup(battle, "Untagged"), snow = Program.Pickup(battle, "Snow");
		// All four coroutines start at game time 0; at 1/60 second per frame, the loop below stops
		// after about 42 frames.
		foreach (Collider c in new[] { gold, wood, rock, snow })
			battle.Enter(battle.objects["LimpiaCol"], c);
		UnityEngine.Object.Destroy(snow.gameObject);
		while (battle.time < 0.7f)
			battle.Frame();
		Assert.True(gold != null);
		battle.Run(0.2f);
		// Gold and Madera pickups are gone between 0.7 and about 0.9 seconds, while the Untagged
		// one stays. A destroyed object compares equal to null.
		Assert.True(gold == null && wood == null);
		Assert.True(rock != null);
	}

	[Fact]
	public void LoadingIndicator()
	{
		Host battle = Program.Battle("{P9@1$1}&");
		// LimpiaCol1 shows Loading while Carg is true and hides it once Carg is false, one frame
		// each.
		INICIO.Carg = true;
		battle.Frame();
		Assert.True(battle.objects["Loading"].activeSelf);
		INICIO.Carg = false;
		battle.Frame();
		Assert.False(battle.objects["Loading"].activeSelf);
	}

	[Fact]
	public void Billboard()
	{
		Host home = Program.Home();
		home.Frame();
		GameObject bar = home.objects["BarraEnergia"];
		Quaternion r = bar.transform.rotation;
		Assert.Equal(1, bar.layer);
		Assert.Equal(0, r.x);
		Assert.Equal(0, r.z);
		// CAMVision lies along +X: a quarter turn about the vertical.
		Assert.True(r.y > 0.5f);
		// With x and z at 0, a unit rotation whose y equals w has both at about 0.7071.
		Assert.Equal(r.w, r.y, 4);
	}

	// The start's save, served back, is read by the home load with its stock and no attacker.
	[Fact]
	public void PlayerSave()
	{
		INICIO.Puntos = 5;
		INICIO.FLAG = 2;
		INICIO.Gold = 40;
		Host home = Program.Home();
		// Within 0.25 game seconds, 15 frames, UPloader2 is shown and the save is named from P1,
		// Puntos 5 and FLAG 2.
		while (home.time < 0.25f)
			home.Frame();
		Assert.True(home.objects["UPloader2"].activeSelf);
		Upload("{P1@5$2}&");
		INICIO.Gold = 0;
		home = Program.Home();
		home.Run(1);
		Assert.Equal(40, INICIO.Gold);
		Assert.False(home.objects["city"].activeSelf);
		Assert.Null(TextOf(home, "Usuario"));
	}

	[Fact]
	public void PlayerSaveAndLoadRequests()
	{
		INICIO.Puntos = 5;
		Host home = Program.Home();
		// The requests are made only after the first save. SalvarName saves in one frame and
		// CargarName restores the values in the next.
		while (!home.objects["UPloader2"].activeSelf)
			home.Frame();
		INICIO.Gold = 41;
		INICIO.NIVEL = 3.5f;
		PositionMap.X = 8;
		INICIO.TitanSelect = 2;
		INI.SalvarName = true;
		home.Frame();
		INICIO.Gold = INICIO.TitanSelect = PositionMap.X = 0;
		INICIO.NIVEL = 0;
		INI.CargarName = true;
		home.Frame();
		Assert.False(INI.SalvarName || INI.CargarName);
		Assert.Equal(new[] { 41, 8, 2 }, new[] { INICIO.Gold, PositionMap.X, INICIO.TitanSelect });
		Assert.Equal(3.5f, INICIO.NIVEL);
	}

	[Fact]
	public void BackToLevelOne()
	{
		Host home = Program.Home();
		home.Click("ranload2", "Rank");
		Assert.Equal("1", Application.loadedLevelName);
	}
}
