/*
 * After a short delay, fetches a record keyed by MiPlayerON, Puntos and FLAG and saves the
 * response under that key. It then reads the record back line by line into INICIO's static fields.
 * INISub is activated whether or not the record was long enough.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class LecturaInicial : MonoBehaviour
{
	private string Ruta;

	private string TEXTO;

	public WWW www;

	public GameObject city;

	public GameObject INISub;

	public GameObject Usuario;

	public string User;

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.3f);
		User = "{" + INICIO.MiPlayerON + "@" + INICIO.Puntos + "$" + INICIO.FLAG + "}&";
		www = new WWW("http://www.game-server.example/EAW2/" + User);
		yield return www;
		Ruta = Path.Combine(Application.persistentDataPath, "Pmaore1/");
		if (!Directory.Exists(Ruta))
			Directory.CreateDirectory(Ruta);
		File.WriteAllText(Ruta + User, www.text);
		string[] FileTxt = File.ReadAllLines(Ruta + User);
		// With fewer than 89 lines, index 88 is missing, so nothing is applied.
		if (FileTxt.Length < 89)
		{
			INISub.SetActive(true);
			yield break;
		}
		// These indices match the layout LecturaFinal writes: 36–39 hold the four ENEt totals and
		// 86–88 the owner's MiPlayerON, Puntos and FLAG.
		INICIO.Gold = int.Parse(FileTxt[36]);
		INICIO.Wood = int.Parse(FileTxt[37]);
		INICIO.Iron = int.Parse(FileTxt[38]);
		INICIO.Baya = int.Parse(FileTxt[39]);
		if (FileTxt.Length > 94)
			INICIO.MENSAJE = FileTxt[93];
		if (FileTxt.Length > 95)
			INICIO.TERRENOene = int.Parse(FileTxt[94]);
		// A record owned by another player shows that owner's name, and UserVenga rebuilds the
		// owner's key without the trailing "&".
		if (FileTxt[86] != INICIO.MiPlayerON)
		{
			INICIO.ATACADO = false;
			city.SetActive(true);
			((Text) Usuario.GetComponent(typeof(Text))).text = FileTxt[86];
			INICIO.UserVenga = "{" + FileTxt[86] + "@" + FileTxt[87] + "$" + FileTxt[88] + "}";
		}
		INICIO.Salvar = true;
		INISub.SetActive(true);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
