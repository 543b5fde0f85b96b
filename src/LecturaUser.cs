using UnityEngine;
using System.Collections;
using System.IO;

public class LecturaUser : MonoBehaviour {
	private string Ruta;
	private string TEXTO;
	private WWW www;
	public GameObject city;
	public GameObject UpLoader;
	private string User;
	// Use this for initialization
	IEnumerator Start () {
		User = INICIO.USER;
		// The user name is appended straight onto the request, and yielding the WWW object resumes
		// the coroutine only once the download has finished.
		www = new WWW("http://www.gameserver.example/EAW2/" + User);
		yield return www;
		Ruta = Path.Combine(Application.persistentDataPath, "Pmaore1/");
		// Both paths are made absolute first, so a user name with parent-directory parts that
		// resolves outside Pmaore1 fails the prefix test and nothing is written.
		if (!Path.GetFullPath (Ruta + User).StartsWith (Path.GetFullPath (Ruta), System.StringComparison.Ordinal)) {
			// All three checks share this exit sequence: reset STATES, restore normal time, and
			// set Carg, which LimpiaCol1 uses to show its object. It then waits briefly, starts
			// loading List and keeps the operation in INICIO.async.
			INICIO.STATES = 0;
			Time.timeScale = 1;
			INICIO.Carg = true;
			yield return new WaitForSeconds (0.2f);
			INICIO.async = Application.LoadLevelAsync ("List");
			yield break;
		}
		File.WriteAllText (Ruta+User, www.text);
		string[] FileTxt = File.ReadAllLines (Ruta+User);
		// A file too short for the lines read below (up to 92) sends the player back to the List scene.
		if (FileTxt.Length < 93) {
			INICIO.STATES = 0;
			Time.timeScale = 1;
			INICIO.Carg = true;
			yield return new WaitForSeconds (0.2f); 
			INICIO.async = Application.LoadLevelAsync ("List");
			yield break;
		}
		
		if (FileTxt [86] == INICIO.MiPlayerON) {
			INICIO.STATES = 0;
			Time.timeScale = 1;
			INICIO.Carg = true;
			yield return new WaitForSeconds (0.2f);
			INICIO.async = Application.LoadLevelAsync ("List");
			yield break;
		}
		// These counters are cleared before city is activated, so counts left from an earlier load
		// start again at zero.
		INICIO.EdifEne1 = 0; 
		INICIO.EdifEne2 = 0; 
		INICIO.EdifEne3 = 0;
		INICIO.EdifEne4 = 0;
		INICIO.EdifEne5 = 0;
		INICIO.EdifEne6 = 0;
		INICIO.NIVELENE = float.Parse(FileTxt[35]);  
		INICIO.CENTROCIUDADENE= (int)float.Parse(FileTxt[58]);  
		// Each int.Parse throws on non-integer text, which ends the coroutine before city is
		// activated.
		INICIO.FLAGENE = int.Parse(FileTxt[88]);
		INICIO.TORRE1ene= int.Parse(FileTxt[81]);
		INICIO.TORRE2ene= int.Parse(FileTxt[82]);
		INICIO.TORRE3ene= int.Parse(FileTxt[83]);
		INICIO.TOWERene= int.Parse (FileTxt[84]);
		INICIO.TORRE4ene= int.Parse (FileTxt[92]);
		INICIO.BARRACASene= int.Parse (FileTxt[91]); 
		INICIO.ALMACENene = int.Parse (FileTxt[59]);
		INICIO.HERREROene = int.Parse (FileTxt[60]);
		INICIO.CARPINTEROene = int.Parse (FileTxt[61]);
		INICIO.TradeONene = int.Parse (FileTxt[77]);
		INICIO.AlmacenGeneralENE = int.Parse (FileTxt[57]);
		INICIO.ArquerosENE = int.Parse (FileTxt[44]);
		INICIO.Mago1ENE = int.Parse (FileTxt[45]);
		INICIO.Mago2ENE = int.Parse (FileTxt[46]);
		INICIO.GuerrerosENE = int.Parse (FileTxt[47]);
		INICIO.PikerosENE = int.Parse (FileTxt[48]);
		INICIO.AssasinENE = int.Parse (FileTxt[49]);
		INICIO.CaballeroENE = int.Parse (FileTxt[50]);
		INICIO.Caballero2ENE = int.Parse (FileTxt[51]);
		INICIO.CatapultaENE = int.Parse (FileTxt[52]);
		INICIO.CannonENE = int.Parse (FileTxt[53]);
		INICIO.GoldENE = int.Parse (FileTxt[36]);
		INICIO.WoodENE = int.Parse (FileTxt[37]);
		INICIO.IronENE = int.Parse (FileTxt[38]);
		INICIO.BayaENE = int.Parse (FileTxt[39]);
		INICIO.PuntosENE = int.Parse (FileTxt[87]);
		INICIO.MiPlayerONene = FileTxt[86];

		// The t copies keep the full resource values for the rewritten file before the in-memory
		// values are halved below.
		INICIO.BayaENEt= INICIO.BayaENE; 
		INICIO.WoodENEt= INICIO.WoodENE; 
		INICIO.GoldENEt= INICIO.GoldENE; 
		INICIO.IronENEt= INICIO.IronENE; 
		// Lines past 92 are optional and are only read when the file is long enough; otherwise the
		// existing INICIO values stay.
		if(FileTxt.Length>96)	INICIO.Cannon1ene = int.Parse(FileTxt[96]);
		if(FileTxt.Length>96)	INICIO.Cannon2ene = int.Parse(FileTxt[97]);
		if(FileTxt.Length>96)	INICIO.Cannon3ene = int.Parse(FileTxt[98]);
		if(FileTxt.Length>96)	INICIO.Cannon4ene = int.Parse(FileTxt[99]);
		if(FileTxt.Length>101)	INICIO.HorseENE = int.Parse(FileTxt[101]);
		if(FileTxt.Length>102)	INICIO.CAPILLAene = int.Parse(FileTxt[102]);
		if(FileTxt.Length>103)	INICIO.TitanENE = int.Parse(FileTxt[103]);
		if(FileTxt.Length>104)	INICIO.TitanOnENE = int.Parse(FileTxt[104]);

		city.SetActive(true);

		// Integer halving has a floor of zero: 7 becomes 3, and -5 becomes -2 and is then clamped
		// to 0.
		INICIO.BayaENE/= 2; if (INICIO.BayaENE <= 0) INICIO.BayaENE = 0;
		INICIO.WoodENE/= 2; if (INICIO.WoodENE <= 0) INICIO.WoodENE = 0;
		INICIO.GoldENE/= 2; if (INICIO.GoldENE <= 0) INICIO.GoldENE = 0;
		INICIO.IronENE/= 2; if (INICIO.IronENE <= 0) INICIO.IronENE = 0;
		if(FileTxt.Length>95)	INICIO.TERRENOene = int.Parse(FileTxt[94]);
		// Rebuilds the save with a leading blank line and 34 random filler lines, so the real
		// fields keep the same line indexes as the downloaded file. It mixes enemy values with the
		// local player's INICIO fields.
		TEXTO = "\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.a[Random.Range(0,38)]+"\n"+INICIO.NIVEL+"\n"+INICIO.GoldENEt+"\n"+INICIO.WoodENEt+"\n"+INICIO.IronENEt+"\n"+INICIO.BayaENEt+"\n"+INICIO.Population+"\n"+INICIO.Sword+"\n"+INICIO.Arrow+"\n"+INICIO.Shield+"\n"+INICIO.ArquerosENE+"\n"+INICIO.Mago1ENE+"\n"+INICIO.Mago2ENE+"\n"+INICIO.GuerrerosENE+"\n"+INICIO.PikerosENE+"\n"+INICIO.AssasinENE+"\n"+INICIO.CaballeroENE+"\n"+INICIO.Caballero2ENE+"\n"+INICIO.CatapultaENE+"\n"+INICIO.CannonENE+"\n"+INICIO.Minero+"\n"+INICIO.Carpintero+"\n"+INICIO.Recolector+"\n"+INICIO.AlmacenGeneralENE+"\n"+INICIO.CENTROCIUDADENE+"\n"+INICIO.ALMACENene+"\n"+INICIO.HERREROene+"\n"+INICIO.CARPINTEROene+"\n"+INICIO.ATACADO+"\n"+INICIO.Pikeman+"\n"+INICIO.Wizar+"\n"+INICIO.CaballeroX+"\n"+INICIO.CatapultaX+"\n"+INICIO.CannonX+"\n"+INICIO.AssasinX+"\n"+INICIO.Caballero2X+"\n"+INICIO.Mago2X+"\n"+PositionMap.X+"\n"+PositionMap.Y+"\n"+EnergiaConstruccion.Atacado+"\n"+INICIO.TradeMejora+"\n"+INICIO.Tuto+"\n"+INICIO.X1+"\n"+INICIO.TradeONene+"\n"+INICIO.Abandonos+"\n"+INICIO.Balistica+"\n"+INICIO.NAlm+"\n"+INICIO.TORRE1ene+"\n"+INICIO.TORRE2ene+"\n"+INICIO.TORRE3ene+"\n"+INICIO.TOWERene+"\n"+INICIO.Abandonos2+"\n"+INICIO.MiPlayerON+"\n"+INICIO.PuntosENE+"\n"+INICIO.FLAGENE+"\n"+INICIO.Magic+"\n"+INICIO.GuerreroX+"\n"+INICIO.BARRACASene+"\n"+INICIO.TORRE4ene+"\n"+INICIO.MENSAJE +"\n"+ INICIO.TERRENOene+"\n"+INICIO.ReseteoPuntos+"\n"+INICIO.Cannon1ene+"\n"+INICIO.Cannon2ene+"\n"+INICIO.Cannon3ene+"\n"+INICIO.Cannon4ene+"\n"+INICIO.HorseX+"\n"+INICIO.Horse+"\n"+INICIO.CAPILLAene+"\n"+INICIO.Titan+"\n"+INICIO.TitanSelect+"\n"+INICIO.TitanOn;
		// Overwrites the downloaded copy with the rebuilt text, so the stored file now carries the
		// local fields too.
		File.WriteAllText (Ruta+User,TEXTO);
		((TextMesh)UpLoader.GetComponent(typeof(TextMesh))).text = User;
		UpLoader.SetActive (true);
		// X1 is reset only after its value was written into the file at its line position.
		INICIO.X1 = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
