/*
 * Writes the game state held in INICIO's static fields to a local text file named after
 * INICIO.USER. It then shows that name on UpLoader and activates it. Start is a coroutine and
 * waits for a web request keyed by the same name before writing.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

[Serializable]
public class LecturaFinal : MonoBehaviour
{
	private string Ruta;

	private string TEXTO;

	public WWW www;

	public GameObject city;

	public GameObject UpLoader;

	public string User;

	public virtual IEnumerator Start()
	{
		User = INICIO.USER;
		www = new WWW("http://www.game-server.example/EAW2/" + User);
		yield return www;
		// Ruta ends with a slash, so Ruta + User below is a file inside that folder.
		Ruta = Path.Combine(Application.persistentDataPath, "Pmaore1/");
		if (city != null)
			city.SetActive(true);
		// Each ENEt total keeps half its old value plus the matching ENE amount, so 100 and 30
		// give 80.
		INICIO.BayaENEt = INICIO.BayaENEt / 2 + INICIO.BayaENE;
		INICIO.WoodENEt = INICIO.WoodENEt / 2 + INICIO.WoodENE;
		INICIO.GoldENEt = INICIO.GoldENEt / 2 + INICIO.GoldENE;
		INICIO.IronENEt = INICIO.IronENEt / 2 + INICIO.IronENE;
		TEXTO = string.Empty;
		for (int i = 0; i < 34; i++)
			TEXTO = TEXTO + "\n" + INICIO.a[UnityEngine.Random.Range(0, 38)];
		object[] values = new object[]
		{
			INICIO.NIVEL, INICIO.GoldENEt, INICIO.WoodENEt, INICIO.IronENEt, INICIO.BayaENEt,
			INICIO.Population, INICIO.Sword, INICIO.Arrow, INICIO.Shield,
			INICIO.Arqueros, INICIO.Mago1, INICIO.Mago2, INICIO.Guerreros, INICIO.Pikeros,
			INICIO.Assasin, INICIO.Caballero, INICIO.Caballero2, INICIO.Catapulta, INICIO.Cannon,
			INICIO.Minero, INICIO.Carpintero, INICIO.Recolector, INICIO.AlmacenGeneral,
			INICIO.CENTROCIUDAD, INICIO.ALMACEN, INICIO.HERRERO, INICIO.CARPINTERO,
			INICIO.Archery, INICIO.Pikeman, INICIO.Wizar, INICIO.CaballeroX, INICIO.CatapultaX,
			INICIO.CannonX, INICIO.AssasinX, INICIO.Caballero2X, INICIO.Mago2X,
			PositionMap.X, PositionMap.Y, EnergiaConstruccion.Atacado,
			INICIO.TradeMejora, INICIO.Tuto, INICIO.X1, INICIO.TradeON, INICIO.Abandonos,
			INICIO.Balistica, INICIO.NAlm, INICIO.TORRE1, INICIO.TORRE2, INICIO.TORRE3,
			INICIO.TOWER, INICIO.Abandonos2, INICIO.MiPlayerON, INICIO.Puntos, INICIO.FLAG,
			INICIO.Magic, INICIO.GuerreroX, INICIO.BARRACAS, INICIO.TORRE4, INICIO.MENSAJE,
			INICIO.TERRENOene, INICIO.ReseteoPuntos, INICIO.Cannon1, INICIO.Cannon2,
			INICIO.Cannon3, INICIO.Cannon4, INICIO.HorseX, INICIO.Horse, INICIO.CAPILLA,
			INICIO.Titan, INICIO.TitanSelect, INICIO.TitanOn
		};
		for (int i = 0; i < values.Length; i++)
			TEXTO = TEXTO + "\n" + values[i];
		File.WriteAllText(Ruta + User, TEXTO);
		((TextMesh) UpLoader.GetComponent(typeof(TextMesh))).text = User;
		UpLoader.SetActive(true);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
